/*
 * Renames dynamic parameters of client Liquid field content controls. Przedrostek moves to
 * Naglowek and Przyrostek to Stopka, and KategoriaKlientaId is removed. Each control is then saved
 * through data access under the artificial administrator. The controls are found by reading the
 * Ids of dbo.TrescKolumna rows whose type contains the PoleKlientaLiquid name. Then every
 * TrescKolumna visible to that administrator is loaded and filtered to those Ids.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using ServiceStack.Text.Jsv;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.UnityDependencyResolver;


namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s59_030 : ISkryptAktualizujacy
    {
        private readonly IDaneDostep _dataAccess = Resolver.Resolve<IDaneDostep>();
        private readonly IClientManager _clientManager = Resolver.Resolve<IClientManager>();

        /// <summary>
        /// Key is the old parameter name, value the new one it is moved to.
        /// </summary>
        private Dictionary<string, string> DynamicParamsToProcess = new Dictionary<string, string>
        {
            { "Przedrostek", "Naglowek" },
            { "Przyrostek", "Stopka" }
        };

        public void Uruchom(IQueryWrapper dbContext)
        {
            var fakeAdmin = _clientManager.SztucznyAdministrator();
            var controlls = GetClientLiquidFieldControlls(fakeAdmin);

            foreach (var control in controlls)
            {
                ProcessDynamicParameters(control);
                _dataAccess.AktualizujPojedynczy(control, fakeAdmin);
            }
        }
        private void ProcessDynamicParameters(TrescKolumna control)
        {
            var klientIdParam = "KategoriaKlientaId";
            foreach (var dynParam in DynamicParamsToProcess)
            {
                if (control.ParametryDynamiczne.TryGetValue(dynParam.Key, out var przedrostekValue))
                {
                    // The value is stored as its string form; a null value stays null. Any
                    // existing value under the new name is overwritten.
                    var value = przedrostekValue?.ToString();
                    control.ParametryDynamiczne[dynParam.Value] = value;
                    control.ParametryDynamiczne.Remove(dynParam.Key);
                }
                // Removes the category parameter whether or not a rename happened. On later passes
                // of the loop the key is already gone.
                if (control.ParametryDynamiczne.ContainsKey(klientIdParam))
                {
                    control.ParametryDynamiczne.Remove(klientIdParam);
                }
            }
        }

        private TrescKolumna[] GetClientLiquidFieldControlls(IKlient fakeAdmin)
        {
            var pl = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.PoleKlientaLiquid";
            var sql = $"SELECT Id FROM dbo.TrescKolumna WHERE TypWlasciwy LIKE '%{pl}%'";

            // Ids come back as int and are widened to long to compare with TrescKolumna.Id.
            var ids = _dataAccess.PobierzWgSql<int>(sql)?.Select(x => (long)x).ToArray();

            if (ids.IsNullOrEmpty())
            {
                return Array.Empty<TrescKolumna>();
            }

            // Loads all controls and filters in memory. Ids with no matching loaded control are
            // simply absent from the result.
            return _dataAccess.Pobierz<TrescKolumna>(fakeAdmin).Where(x => ids.Contains(x.Id)).ToArray();
        }

    }
}
