/*
 * Groups messages by kind in a dictionary of lists and creates the containers on demand.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web;

namespace EvroTec.Hurt.Core.BLL
{
    public class KomunikatBll : IKomunikatBll
    {
        /// <summary> Dopisuje komunikat do listy jego rodzaju; brakujący słownik lub listę tworzy. </summary>
        public void DodajKomunikat(ref Dictionary<KomunikatRodzaj, List<Komunikat>> komunikaty, Komunikat komunikat)
        {
            // The ref parameter lets a null dictionary be replaced so that the caller sees the new
            // one. A null message throws when Rodzaj is read.
            if (komunikaty == null)
            {
                komunikaty = new Dictionary<KomunikatRodzaj, List<Komunikat>>();
            }
            // Example: two warnings added in a row end up in one list under their kind, in arrival
            // order.
            if (!komunikaty.TryGetValue(komunikat.Rodzaj, out var lista))
            {
                lista = new List<Komunikat>();
                komunikaty.Add(komunikat.Rodzaj, lista);
            }
            lista.Add(komunikat);
        }
    }
}
