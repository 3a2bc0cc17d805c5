/*
 * Declares CurrencyApi bulk members. Pobierz returns a dictionary keyed by long, Dodaj and
 * Aktualizuj take lists, and Usun takes a HashSet of long ids.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Api.SdkModel.Currency;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface ICurrencyApiAdmin
    {
        Dictionary<long, CurrencyApi> Pobierz();
        void Dodaj(IList<CurrencyApi> waluty);
        void Aktualizuj(IList<CurrencyApi> waluty);
        void Usun(HashSet<long> walutyDoUsunieciaId);
    }
}
