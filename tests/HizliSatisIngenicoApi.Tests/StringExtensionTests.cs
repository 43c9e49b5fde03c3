/*
 * The stated rules of the string and number helpers the program carries.
 */
using System.Globalization;
using HizliSatisIngenicoApi.Extensions;
using Xunit;

namespace HizliSatisIngenicoApi.Tests;

public class StringExtensionTests
{
    [Fact]
    public void Helpers_FollowTheirStatedRules()
    {
        // The invariant culture keeps parsing and formatting independent of the machine's
        // settings.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

        // Dots, the comma and the lira sign are removed, but the space stays.
        Assert.Equal("125000 ", "1.250,00 ₺".ClearCharacter());
        Assert.Equal("Thousand TwoHundredFifty Turkish Lira SeventyFive Cents", 1250.75m.YaziyaCevir());
        Assert.Equal("Twenty Turkish Lira Zero Cents", 20m.YaziyaCevir());
        Assert.Equal("Twelve Turkish Lira Fifteen Cents", 12.15m.YaziyaCevir());
        // Round keeps two places, taking halves away from zero on both signs.
        Assert.Equal(2.35m, 2.345m.Round());
        Assert.Equal(-2.35m, (-2.345m).Round());
        Assert.Equal("BCD", "ABCDE".Mid(1, 3));
        // Mid takes a zero-based start and a length; a length past the end returns the rest.
        Assert.Equal("DE", "ABCDE".Mid(3, 5));
        Assert.Equal(12.5m, "12.5".ToDecimal());
        Assert.Equal(7m, "abc".ToDecimal(7m));
        Assert.True("12,5".IsNumeric());
        // A comma is accepted as the decimal mark, but not as the first character, and letters are
        // rejected.
        Assert.False(",5".IsNumeric());
        Assert.False("12a".IsNumeric());
    }
}
