/*
 * Maps each product that appears in a client's offers to one offer Id. It joins document headers
 * with their product lines in a single SQL query and then groups the rows in memory. Offers are
 * the requesting client's documents whose Rodzaj equals RodzajDokumentu.Oferta.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Providers
{
    /// <summary>
    /// Dokumenty klientów (HistoriaDokumentu z pozycjami w HistoriaDokumentuProdukt); oferty klienta to jego dokumenty rodzaju Oferta.
    /// </summary>
    public class ClientDocumentProvider : IClientDocumentProvider
    {
        private readonly IDaneDostep daneDostep;

        public ClientDocumentProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary> Produkty z ofert klienta: Id produktu - Id oferty (najnowszej, gdy produkt jest w kilku). </summary>
        public Dictionary<long, long> GetClientOffersProductIdVsOfferId(ClientLightDto requestingClient)
        {
            // The query returns one row per offer line. Lines with a null ProduktId are excluded
            // so the long property can always be filled. Grouping by product keeps the highest
            // offer Id, not a date. For example, product 5 in offers 10 and 12 gives 5 -> 12.
            // requestingClient must not be null.
            return daneDostep.DbORM.SqlList<ProduktOferty>(
                    @"SELECT p.ProduktId, d.Id AS OfertaId FROM HistoriaDokumentu d JOIN HistoriaDokumentuProdukt p ON p.DokumentId = d.Id
                      WHERE d.KlientId = @klientId AND d.Rodzaj = @oferta AND p.ProduktId IS NOT NULL",
                    new { klientId = requestingClient.Id, oferta = RodzajDokumentu.Oferta })
                .GroupBy(x => x.ProduktId)
                .ToDictionary(x => x.Key, x => x.Max(y => y.OfertaId));
        }

        /// <summary>
        /// Row shape for the query. Its property names match the column names ProduktId and
        /// OfertaId so OrmLite can map them.
        /// </summary>
        private class ProduktOferty
        {
            public long ProduktId { get; set; }

            public long OfertaId { get; set; }
        }

        #region Niewołane przez zadania tego wydania

        /// <summary>
        /// The per-client-map overload without arguments and the delayed-document members throw
        /// NotSupportedException.
        /// </summary>
        bool IClientDocumentProvider.CheckIfClientHasAnyDelayedDocuments(long clientId, int daysAfterDocumentIsDelayed, bool individualFetch) => throw new NotSupportedException();
        Dictionary<long, Dictionary<long, long>> IClientDocumentProvider.GetClientOffersProductIdVsOfferId() => throw new NotSupportedException();
        void IClientDocumentProvider.UsunCacheForDelayedDocuments() => throw new NotSupportedException();

        #endregion
    }
}
