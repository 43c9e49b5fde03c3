/*
 * Starts the web API: controllers, and one IngenicoService for the whole process, since it holds
 * the interface list and the open ticket for every request.
 */
using HizliSatisIngenicoApi.Service;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllers();
builder.Services.AddSingleton<IngenicoService>();

var app = builder.Build();
app.MapControllers();
app.Run();
