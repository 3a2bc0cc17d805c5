using System;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.Modele;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.BLL
{
    public partial class SubkontaDostep
    {
        /// <summary>
        /// Limity klienta z jego szablonu limitów (null bez szablonu): kwota szablonu pomniejszona o wartość netto albo brutto
        /// (TypCeny szablonu) zamówień klienta od początku bieżącego okresu (co IloscMiesiecy miesięcy od OdKiedy).
        /// Wynik jest w pamięci podręcznej pod kluczem, który czyści WyczyscCacheLimityKlienta.
        /// </summary>
        public ILimityKlienta PobierzLimity(IKlient klient)
        {
            var szablon = PobierzSzablonLimitow(klient);
            if (szablon == null)
            {
                return null;
            }

            return _cache.PobierzObiekt<ILimityKlienta>(() =>
            {
                var od = szablon.OdKiedy ?? DateTime.MinValue;
                while (szablon.IloscMiesiecy > 0 && od.AddMonths(szablon.IloscMiesiecy) <= DateTime.Now)
                {
                    od = od.AddMonths(szablon.IloscMiesiecy);
                }

                var kolumna = szablon.TypCeny == TypCeny.NetCena ? "WartoscNetto" : "WartoscBrutto";
                var wykorzystano = _dataAccess.DbORM.SqlScalar<decimal>(
                    $"SELECT COALESCE(SUM({kolumna}), 0) FROM Zamowienie WHERE KlientId = @KlientId AND DataUtworzenia >= @od", new { KlientId = klient.Id, od });
                return new LimityKlienta { TypCeny = szablon.TypCeny, LimitDoWykorzystania = szablon.Wartosc - wykorzystano };
            }, klient.Id + kluczLimity);
        }
    }
}
