/*
 * Runs as an update script that moves email-notification content columns to a new control type.
 * SQL returns the Id of each TrescKolumna whose TypWlasciwy contains OldMailControlType. Matching
 * entities are loaded and filtered by those ids. Each one gets its TypWlasciwy replaced and three
 * dynamic parameters removed, then is saved under SztucznyAdministrator.
 */
using System;
using System.Linq;
using EvroTec.Hurt.UnityDependencyResolver;
using System.Collections.Generic;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Extensions;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s59_010 : ISkryptAktualizujacy
    {
        readonly IDaneDostep _dataAccess = Resolver.Resolve<IDaneDostep>();
        readonly IClientManager _clientManager = Resolver.Resolve<IClientManager>();
        /// <summary>
        /// Has no assembly suffix. Because the query uses a substring LIKE, it matches the stored
        /// value whatever assembly name follows it.
        /// </summary>
        readonly string OldMailControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.PowiadomieniaMailowe";
        /// <summary>
        /// Assembly-qualified, so Type.GetType can resolve it from a different assembly than the
        /// calling one.
        /// </summary>
        readonly string NewMailControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Email.EmailNotificationSettingsControl,EvroTec.Hurt.Web.Site2";

        /// <summary>
        /// Static and shared by all instances. It lists the parameter keys the old control used and
        /// that are dropped in the conversion.
        /// </summary>
        private static string[] DynamicParamsToRemove = new[] { "TextZastepczy", "OpisNadTabelka", "NazwaZastepcza" };

        public void Uruchom(IQueryWrapper dbContext)
        {
            UpdateMailControls();
        }

        private void UpdateMailControls()
        {
            var controls = GetMailControls();

            foreach (var control in controls)
            {
                // The type change and the parameter removal both happen in memory before the
                // single save, so one update call persists both.
                control.TypWlasciwy = Type.GetType(NewMailControlType);
                RemoveDynamicParameters(control);
                _dataAccess.AktualizujPojedynczy(control, _clientManager.SztucznyAdministrator());
            }
        }

        /// <summary>
        /// Edits the control's dictionary in place. A key that is not present is skipped, so a
        /// control holding only "OpisNadTabelka" loses just that one entry.
        /// </summary>
        private void RemoveDynamicParameters(TrescKolumna control)
        {
            foreach (var paramKey in DynamicParamsToRemove)
            {
                if (control.ParametryDynamiczne.ContainsKey(paramKey))
                {
                    control.ParametryDynamiczne.Remove(paramKey);
                }
            }
        }

        private TrescKolumna[] GetMailControls()
        {
            var ids = _dataAccess
                .PobierzWgSql<int>($"SELECT Id FROM dbo.TrescKolumna WHERE TypWlasciwy LIKE '%{OldMailControlType}%'")
                ?.Select(x => (long)x)
                ?.ToArray();

            // Null or empty ids end the work early, so an empty array is returned and nothing is
            // loaded or saved.
            if (ids.IsNullOrEmpty())
            {
                return Array.Empty<TrescKolumna>();
            }

            return _dataAccess.Pobierz<TrescKolumna>(_clientManager.SztucznyAdministrator())
                .Where(x => ids.Contains(x.Id))
                .ToArray();
        }
    }
}
