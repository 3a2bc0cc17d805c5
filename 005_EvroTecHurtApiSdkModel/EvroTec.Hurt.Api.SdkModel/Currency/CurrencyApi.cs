/*
 * Pairs a currency's B2B and ERP names with an account number and an optional exchange rate.
 */
using System;

namespace EvroTec.Hurt.Api.SdkModel.Currency
{
    public class CurrencyApi
    {
        public CurrencyApi()
        {
        }

        /// <summary>
        /// Both names must be non-null, though empty strings pass the checks. Id, AccountNumber and
        /// ExchangeRate stay unset.
        /// </summary>
        public CurrencyApi(string currencyB2B, string currencyERP = "")
        {
            if (currencyB2B == null)
                throw new ArgumentNullException("currencyB2B");

            if (currencyERP == null)
                throw new ArgumentNullException("currencyERP");

            NameB2B = currencyB2B;

            NameERP = currencyERP;
        }

        public long Id { get; set; }

        public string NameERP { get; set; }

        public string NameB2B { get; set; }

        public string AccountNumber { get; set; }

        public decimal? ExchangeRate { get; set; }
    }
}
