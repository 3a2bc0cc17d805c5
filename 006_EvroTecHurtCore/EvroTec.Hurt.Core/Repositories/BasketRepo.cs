/*
 * Reads baskets from KoszykBll and basket approvers from AkceptacjaKoszykow, and clears two basket
 * fields, all through OrmLite on an injected IDbConnection. GetBasket combines two things: a
 * client can open its own basket, or any basket that GetClientsIdsWhichCanAcceptBasket lists it
 * for. The clearing methods each update one column of a single basket by Id. Every other
 * IBasketRepo member throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EvroTec.Hurt.Core.Contracts.Attributes.Patch;
using EvroTec.Hurt.Core.Contracts.Filters.Basket;
using EvroTec.Hurt.Core.Contracts.IncludeOptions.Basket;
using EvroTec.Hurt.Core.Contracts.Repositories;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AdminBeta.Basket;
using EvroTec.Hurt.Model.Contracts.DTOs.Basket;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.Repositories
{
    /// <summary>
    /// Koszyki klientów z tabeli KoszykBll (bez pozycji - te dokłada IBasketBuilder.BasketItems) i klienci, którzy mają
    /// zaakceptować koszyk (tabela AkceptacjaKoszykow).
    /// </summary>
    public class BasketRepo : IBasketRepo
    {
        private readonly IDbConnection polaczenie;

        public BasketRepo(IDbConnection polaczenie)
        {
            this.polaczenie = polaczenie;
        }

        /// <summary> Koszyk klienta albo koszyk, który klient ma zaakceptować (AkceptacjaKoszykow). </summary>
        public KoszykBll GetBasket(long clientId, long basketId)
        {
            // The basket is loaded by Id first, and ownership is checked on the rows returned. The
            // approver list is queried only for rows where KlientId does not match, because ||
            // stops early. For example, for basket 7 owned by client 3 with client 5 in
            // AkceptacjaKoszykow: client 3 or client 5 gets the basket, and client 9 gets null.
            return polaczenie.Select<KoszykBll>(x => x.Id == basketId).FirstOrDefault(x => x.KlientId == clientId
                || GetClientsIdsWhichCanAcceptBasket(basketId).Contains(clientId));
        }

        /// <summary> Pierwszy (najwcześniej założony) koszyk klienta. </summary>
        public KoszykBll GetFirstBasket(long clientId)
        {
            // All of the client's baskets are loaded and sorted by Id, so "first" means the lowest
            // Id. A client with no basket gets null.
            return polaczenie.Select<KoszykBll>(x => x.KlientId == clientId).OrderBy(x => x.Id).FirstOrDefault();
        }

        public List<long> GetClientsIdsWhichCanAcceptBasket(long basketId)
        {
            // One row is returned per approval entry. A basket with no entries gives an empty
            // list, and then only the owner can open it through GetBasket.
            return polaczenie.SqlList<long>("SELECT KlientId FROM AkceptacjaKoszykow WHERE KoszykId = @basketId", new { basketId });
        }

        public void ClearDeliveryCostId(long basketId)
        {
            // Sets the delivery cost reference to NULL. A basketId with no matching row changes
            // nothing and raises no error.
            polaczenie.ExecuteSql("UPDATE KoszykBll SET KosztDostawyId = NULL WHERE Id = @basketId", new { basketId });
        }

        public void ClearPaymentId(long basketId)
        {
            // Sets the payment reference to NULL in the same way, with no effect if the basket
            // does not exist.
            polaczenie.ExecuteSql("UPDATE KoszykBll SET PlatnoscId = NULL WHERE Id = @basketId", new { basketId });
        }

        #region Niewołane przez zadania tego wydania

        /// <summary>
        /// These are explicit interface implementations, reachable only through IBasketRepo, and
        /// each one throws NotSupportedException.
        /// </summary>
        void IBasketRepo.PatchBasket(long basketId, Dictionary<BasketPatchAttribute, object> propertiesNamesVsValues) => throw new NotSupportedException();
        KoszykBll IBasketRepo.GetBasket(long clientId, string basketName) => throw new NotSupportedException();
        List<string> IBasketRepo.GetBasketsNames(long clientId) => throw new NotSupportedException();
        List<long> IBasketRepo.GetBasketsIds(long clientId) => throw new NotSupportedException();
        List<BasketBrief> IBasketRepo.GetBasketsBriefs(long clientId) => throw new NotSupportedException();
        List<KoszykBll> IBasketRepo.GetBaskets(long clientId) => throw new NotSupportedException();
        Dictionary<long, List<long>> IBasketRepo.GetClientsIdsWhichCanAcceptBasket(List<long> basketIds) => throw new NotSupportedException();
        void IBasketRepo.DeleteBasket(long basketId) => throw new NotSupportedException();
        void IBasketRepo.UpsertBasket(KoszykBll basket) => throw new NotSupportedException();

        AdminBetaBasketTableModel[] IBasketRepo.GetFilteredAndOrderedBaskets(Action<IFilterBasketDb> filter, IKlient client, AdminBetaObjectTable<AdminBetaBasketTableModel> tableModel,
            AdminBetaBasketTableFilter tableFilterModel, out int allRowsCount) => throw new NotSupportedException();

        IEnumerable<BasketDto> IBasketRepo.GetFilteredBaskets(Action<IFilterBasketDb> filter, IKlient client, BasketIncludeOptions includeOptions) => throw new NotSupportedException();

        #endregion
    }
}
