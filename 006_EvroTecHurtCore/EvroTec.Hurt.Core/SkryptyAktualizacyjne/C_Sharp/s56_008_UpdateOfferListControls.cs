using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Api;
using EvroTec.Hurt.Model48.Dependency;
using System;
using System.Linq;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    /// <summary>
    /// Aktualizacja listy dokumentów - dodanie nowych parametrów - ShowReorderButton, ShowStatus
    /// </summary>
    public class s56_008 : ISkryptAktualizujacy
    {
        private readonly IDaneDostep _dataAccess = Resolver.Resolve<IDaneDostep>();

        private readonly IClientManager _clientManager = Resolver.Resolve<IClientManager>();


        /// <summary>
        /// There is no assembly suffix, so the LIKE below matches the type name whether it is
        /// stored with or without ",EvroTec.Hurt.Web.Site2".
        /// </summary>
        private readonly string OfferListControlType =
            "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentsList.OfferListControl";

        public void Uruchom(IQueryWrapper dbContext)
        {
            UpdateOfferListControls();
        }

        private void UpdateOfferListControls()
        {
            foreach (var control in GetOfferListControls())
            {
                SetParameters(control);
                _dataAccess.AktualizujPojedynczy(control, _clientManager.SztucznyAdministrator());
            }
        }

        private TrescKolumna[] GetOfferListControls()
        {
            var ids = _dataAccess.PobierzWgSql<int>(@"SELECT Id FROM dbo.TrescKolumna WHERE TypWlasciwy LIKE '%" + OfferListControlType+ "%'").Select(x => (long)x).ToArray();
            return _dataAccess.Pobierz<TrescKolumna>(_clientManager.SztucznyAdministrator()).Where(x=> ids.Contains(x.Id)).ToArray();
        }

        /// <summary>
        /// Adds the two parameters only when they are absent, so existing values are kept and a
        /// second run changes nothing. The defaults are "True" for the reorder button and "False"
        /// for the status.
        /// </summary>
        private void SetParameters(TrescKolumna control)
        {
            var parameters = control.ParametryDynamiczne;

            if (!parameters.TryGetValue("ShowReorderButton", out _))
            {
                parameters.Add("ShowReorderButton", "True");
            }

            if (!parameters.TryGetValue("ShowStatus", out _))
            {
                parameters.Add("ShowStatus", "False");
            }
        }
    }
}
