/*
 * Holds one currency with its ERP and B2B names, an account number and an optional exchange rate;
 * the two-argument constructor fills only the two names.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs
{
    public class CurrencyDto
    {
        public CurrencyDto()
        {
        }

        public CurrencyDto(string nameERP, string nameB2B)
        {
            NameERP = nameERP;
            NameB2B = nameB2B;
        }

        public long Id { get; set; }
        public string NameERP { get; set; }
        public string NameB2B { get; set; }
        public string AccountNumber { get; set; }
        public decimal? ExchangeRate { get; set; }
    }
}
