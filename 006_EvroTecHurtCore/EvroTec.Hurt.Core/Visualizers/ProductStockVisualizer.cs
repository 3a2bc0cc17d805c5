/*
 * Answers the stock-display questions of IProductStockVisualizer. Only WszystkieSposobyKlienta
 * does any work, and it always returns an empty dictionary. Every other member is an explicit
 * interface implementation that throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Visualizers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Visualizers
{
    /// <summary>
    /// Sposoby pokazywania stanów klientowi. To wydanie nie ma żadnego sposobu (SposobPokazywaniaStanow i PozycjaLista
    /// są puste), więc klient nie ma sposobów, a koszyk nie zgłasza przekroczonych stanów.
    /// </summary>
    public class ProductStockVisualizer : IProductStockVisualizer
    {
        /// <summary>
        /// Every argument is ignored. Each call returns a new empty dictionary, so callers may
        /// change it without affecting other calls.
        /// </summary>
        public Dictionary<PozycjaLista, Dictionary<long, SposobPokazywaniaStanow>> WszystkieSposobyKlienta(IKlient klient, int? lang = null,
            IKlient przedstawiciel = null, HashSet<long> idSposobowRozpartywanych = null)
        {
            return new Dictionary<PozycjaLista, Dictionary<long, SposobPokazywaniaStanow>>();
        }

        #region Niewołane przez zadania tego wydania

        /// <summary>
        /// Each of these members throws NotSupportedException when called through
        /// IProductStockVisualizer.
        /// </summary>
        bool IProductStockVisualizer.CzyPokazacStanNaPodstawieRoliKlienta(IKlient klient, RoleType[] dozwoloneRole) => throw new NotSupportedException();
        bool IProductStockVisualizer.CzyKlientMaSposobyPokazywaniaStanow(IKlient klient) => throw new NotSupportedException();
        IList<SposobPokazywaniaStanow> IProductStockVisualizer.UzupelnijSposoby(int jezykID, IKlient zajadacyKlient, IList<SposobPokazywaniaStanow> listaSposobow, object daneDoSelecta) => throw new NotSupportedException();
        Dictionary<int, List<StanNaMagazynie>> IProductStockVisualizer.PobierzStanProduktuWgSposobu(SposobPokazywaniaStanow sposob, IProduktBazowy produkt, int langId, IKlient klient) => throw new NotSupportedException();
        void IProductStockVisualizer.UtworzaSzablonyRegul() => throw new NotSupportedException();

        #endregion
    }
}
