/*
 * Contract for currencies: create, update, upsert of an array, removal of any number of ids, reads
 * by id, by SymbolB2B or all, a dictionary for given ids, a decimal exchange rate between two
 * CurrencyDto values, and sync field properties per language.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.Contracts.DTOs;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface ICurrencyProvider
{
    void Create(CurrencyDto currencyDto);

    CurrencyDto GetSingle(long id);

    CurrencyDto[] GetAll();

    CurrencyDto GetById(long id);

    CurrencyDto GetBySymbolB2B(string symbolB2B);

    Dictionary<long, CurrencyDto> GetCurrencyDictionary(params long[] ids);

    void Remove(params long[] id);

    void Upsert(CurrencyDto[] currenciesDto);

    void Update(long currencyId, CurrencyDto currencyDto);

    decimal GetCurrencyExchangeRate(CurrencyDto sourceCurrency, CurrencyDto resultCurrency);
    Dictionary<string,string> GetCurrencySyncFieldsPropertiesDictionary(int languageId);
}
