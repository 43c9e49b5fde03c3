/*
 * The payment a caller sends to SendPayment; each goes to its own payment builder.
 */
namespace HizliSatisIngenicoApi.Enums;

public enum PaymentTypes
{
    Cash,
    CreditCard,
    Credit,
    FoodCard,
    GiftCard
}
