/*
 * Stores and reads product individualization definitions and the values a customer chose for
 * basket items. Values are written one row per item and individualization, with each value
 * serialized by ServiceStack TypeSerializer. Reads for a basket find its rows by joining to
 * KoszykPozycje on the item id. CheckBasketIndividualizationValues uses the same write path as
 * AddIndividulizationValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.Parametry;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.Individualizaction;
using EvroTec.Hurt.Model.Interfaces;
using ServiceStack.OrmLite;
using ServiceStack.Text;

namespace EvroTec.Hurt.Core.Providers
{
    /// <summary>
    /// Indywidualizacje produktów (tabela Indywidualizacja) i wartości wybrane dla pozycji koszyka
    /// (KoszykPozycjaIndywidualizacja: jedna wartość - zbiór tekstów w JSV - na pozycję i indywidualizację).
    /// </summary>
    public class IndividualizationProvider : IIndividualizationProvider
    {
        private readonly IDaneDostep daneDostep;

        public IndividualizationProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        public List<IndividualizationDto> GetAllActiveIndividualizations()
        {
            // Filters only on Active = 1. No order is requested, so the list comes back in
            // whatever order the database returns.
            return daneDostep.PobierzWgSql<IndividualizationDto>("SELECT * FROM Indywidualizacja WHERE Active = 1");
        }

        /// <summary> Wartości indywidualizacji pozycji koszyka (KoszykPozycje.KoszykId). </summary>
        public List<IndividualizationValue> GetIndividualizationForBasket(long basketId)
        {
            // The join to KoszykPozycje is what ties a value to a basket, because
            // KoszykPozycjaIndywidualizacja stores only the item id. Values whose item has no
            // KoszykPozycje row are not returned. Wartosc comes back as stored, in the serialized
            // form written below.
            return daneDostep.PobierzWgSql<IndividualizationValue>(
                @"SELECT v.BasketItemId, v.IndywidualizacjaID, v.Wartosc FROM KoszykPozycjaIndywidualizacja v
                  JOIN KoszykPozycje p ON p.Id = v.BasketItemId WHERE p.KoszykId = @basketId", new { basketId });
        }

        public void AddIndividulizationValue(List<IndividualizationValue> individualizationValues)
        {
            // Each value is written with its own statement. An empty list writes nothing, and a
            // null list throws NullReferenceException at the foreach.
            foreach (var wartosc in individualizationValues)
            {
                // INSERT OR REPLACE replaces a row that clashes with a unique or primary key
                // instead of failing. Writing a value again for the same keyed item and
                // individualization therefore overwrites the earlier one. The value is serialized
                // to a string before it is stored.
                daneDostep.DbORM.ExecuteSql(
                    "INSERT OR REPLACE INTO KoszykPozycjaIndywidualizacja (BasketItemId, IndywidualizacjaID, Wartosc) VALUES (@BasketItemId, @IndywidualizacjaID, @Wartosc)",
                    new { wartosc.BasketItemId, wartosc.IndywidualizacjaID, Wartosc = TypeSerializer.SerializeToString(wartosc.Wartosc) });
            }
        }

        /// <summary> Zapisuje wartości, które koszyk sprawdził przy dodawaniu pozycji (zastępują poprzednie wartości pozycji). </summary>
        public void CheckBasketIndividualizationValues(List<IndividualizationValue> individualizationValue)
        {
            // Adds no checks of its own: it hands the list to AddIndividulizationValue, so the
            // same replace-on-conflict and null-list rules apply.
            AddIndividulizationValue(individualizationValue);
        }

        #region Niewołane przez zadania tego wydania

        string IIndividualizationProvider.GetDescriptionOfIndividualization(IndividualizationDto individualization) => throw new NotSupportedException();
        void IIndividualizationProvider.AddIndividualization(IndividualizationDto individualizations) => throw new NotSupportedException();
        void IIndividualizationProvider.UpdateIndividualization(IndividualizationDto individualizations) => throw new NotSupportedException();
        IndividualizationDto IIndividualizationProvider.GetIndividualization(int id) => throw new NotSupportedException();
        List<IndividualizationParameters> IIndividualizationProvider.GenerateIndividualizationParameters(ParametryDodawaniaProduktuDoKoszyka[] basketItems, Dictionary<long, ProduktKlienta> clientProducts) => throw new NotSupportedException();
        Dictionary<int, HashSet<long>> IIndividualizationProvider.GetProductFilters(int individualizationId, IKlient client) => throw new NotSupportedException();
        Dictionary<string, string> IIndividualizationProvider.GetAllIndividualizationIdsVsNameApiDictionary(List<string> keyFilter, string valueFilter, int aktualnyJezykId) => throw new NotSupportedException();

        #endregion
    }
}
