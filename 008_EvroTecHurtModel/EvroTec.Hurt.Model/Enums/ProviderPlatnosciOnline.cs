/*
 * Online payment providers: the EvrotecPay variants with 30, 14 and 60 day terms (values 1, 50,
 * 60), plus Przelewy24 (10), TPay (20) and TPayCreditCards (30). The 30-day EvrotecPay is 1, so
 * numeric order does not follow the term length.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
    public enum ProviderPlatnosciOnline
    {
        [FriendlyName("EvroTec pay - 30 dni")]
        EvrotecPay = 1,

        [FriendlyName("Przelewy24")]
        Przelewy24 = 10,

        
        [FriendlyName("Tpay")]
        TPay = 20,

        [FriendlyName("Tpay - karta kredytowa")]
        TPayCreditCards = 30,

        [FriendlyName("EvroTec pay - 14 dni")]
        EvrotecPay14 = 50,

        [FriendlyName("EvroTec pay - 60 dni")]
        EvrotecPay60 = 60,
    }
}
