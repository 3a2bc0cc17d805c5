/*
 * Repoints TrescKolumna content controls from the old ListaWpisowPunktowych type to
 * ClientPointDatatableControl. GetPointListControls selects matching Ids with SQL, loads all
 * TrescKolumna entities under the SztucznyAdministrator user and keeps the ones with those Ids.
 * UpdateClientPointsListControls then assigns the new type to each one and saves it separately.
 */
using System;
using System.Linq;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model.Extensions;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s59_008 : ISkryptAktualizujacy
    {
        private readonly IDaneDostep _dataAccess = UnityDependencyResolver.Resolver.Resolve<IDaneDostep>();
        private readonly IClientManager _clientManager = UnityDependencyResolver.Resolver.Resolve<IClientManager>();
        /// <summary>
        /// This is matched inside LIKE '%…%', so a stored value with an assembly suffix, or a
        /// longer name starting with this one, also qualifies.
        /// </summary>
        private readonly string OldPointListControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.ListaWpisowPunktowych";

        private readonly string NewPointListControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Point.ClientPointDatatableControl,EvroTec.Hurt.Web.Site2";

        public void Uruchom(IQueryWrapper dbContext)
        {
            UpdateClientPointsListControls();
        }

        private void UpdateClientPointsListControls()
        {
            var controlsToUpdate = GetPointListControls();
            foreach ( var control in controlsToUpdate )
            {
                // The assembly-qualified name lets Type.GetType resolve the type from the site
                // assembly; if it cannot, the result is null.
                control.TypWlasciwy = Type.GetType(NewPointListControlType);
                _dataAccess.AktualizujPojedynczy(control,  _clientManager.SztucznyAdministrator());
            }
        }
        private Model.TrescKolumna[] GetPointListControls()
        {
            var ids = _dataAccess.PobierzWgSql<int>($@"SELECT Id FROM dbo.TrescKolumna WHERE TypWlasciwy LIKE '%{OldPointListControlType}%'")?.Select(x => (long)x)?.ToArray();
            // With no matching Ids the script returns early and loads no TrescKolumna entities.
            if (ids.IsNullOrEmpty())
            {
                return Array.Empty<Model.TrescKolumna>();
            }
            return _dataAccess.Pobierz<Model.TrescKolumna>(_clientManager.SztucznyAdministrator()).Where(x => ids.Contains(x.Id)).ToArray();
        }
    }
}
