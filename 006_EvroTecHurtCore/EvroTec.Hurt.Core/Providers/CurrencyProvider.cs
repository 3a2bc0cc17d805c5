/*
 * Looks up a single currency by Id through a repository obtained from a factory, and disposes the
 * repository after each call. Every other currency operation, including GetById, throws
 * NotSupportedException, so lookups must go through GetSingle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.Contracts.Factories;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Model.Contracts.DTOs;

namespace EvroTec.Hurt.Core.Providers
{
    /// <summary>
    /// Waluty platformy (repozytorium walut, tabela Waluta).
    /// </summary>
    public class CurrencyProvider : ICurrencyProvider
    {
        /// <summary>
        /// Factory that supplies a fresh repository per call, so the provider holds no repository
        /// between calls.
        /// </summary>
        private readonly IRepoFactory repoFactory;

        public CurrencyProvider(IRepoFactory repoFactory)
        {
            this.repoFactory = repoFactory;
        }

        /// <summary> Waluta o podanym Id albo null. </summary>
        public CurrencyDto GetSingle(long id)
        {
            // The using block disposes the repository even if the lookup throws. The returned DTO
            // is used after disposal, so it must not need the repository.
            using (var repo = repoFactory.GetRepo())
            {
                // Takes the first currency whose Id matches among what GetFilteredCurrencies
                // returns; an unknown Id yields null rather than an exception.
                return repo.Currency.GetFilteredCurrencies().FirstOrDefault(x => x.Id == id);
            }
        }

        #region Niewołane przez zadania tego wydania

        /// <summary>
        /// These explicit members throw NotSupportedException for every input.
        /// </summary>
        void ICurrencyProvider.Create(CurrencyDto currencyDto) => throw new NotSupportedException();
        CurrencyDto[] ICurrencyProvider.GetAll() => throw new NotSupportedException();
        CurrencyDto ICurrencyProvider.GetById(long id) => throw new NotSupportedException();
        CurrencyDto ICurrencyProvider.GetBySymbolB2B(string symbolB2B) => throw new NotSupportedException();
        Dictionary<long, CurrencyDto> ICurrencyProvider.GetCurrencyDictionary(params long[] ids) => throw new NotSupportedException();
        void ICurrencyProvider.Remove(params long[] id) => throw new NotSupportedException();
        void ICurrencyProvider.Upsert(CurrencyDto[] currenciesDto) => throw new NotSupportedException();
        void ICurrencyProvider.Update(long currencyId, CurrencyDto currencyDto) => throw new NotSupportedException();
        decimal ICurrencyProvider.GetCurrencyExchangeRate(CurrencyDto sourceCurrency, CurrencyDto resultCurrency) => throw new NotSupportedException();
        Dictionary<string, string> ICurrencyProvider.GetCurrencySyncFieldsPropertiesDictionary(int languageId) => throw new NotSupportedException();

        #endregion
    }
}
