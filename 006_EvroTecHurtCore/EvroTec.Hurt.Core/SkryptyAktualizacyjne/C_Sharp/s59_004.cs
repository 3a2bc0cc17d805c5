/*
 * Migrates the OdCzegoLiczycPunkty dynamic parameter of points-calculation tasks from Polish value
 * names to CalculatePointsFromType enum names. GetPointModules finds matching Zadanie Ids by SQL
 * and loads those entities. UpdatePointModule turns each parameter into JSON text, swaps old names
 * for enum names by text replacement, parses the result back and saves the task under the user
 * from SztucznyAdministrator. Tasks without the parameter, with a blank JSON form or with none of
 * the old names are not saved. The dbContext argument is not used; all work goes through the
 * resolved data-access service.
 */
using System;
using System.Linq;
using ServiceStack.Text;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s59_004 : ISkryptAktualizujacy
    {
        private readonly IDaneDostep _dataAccess = UnityDependencyResolver.Resolver.Resolve<IDaneDostep>();
        private readonly IClientManager _clientManager = UnityDependencyResolver.Resolver.Resolve<IClientManager>();
        /// <summary>
        /// This is an assembly-qualified type name, and GetPointModules matches it anywhere inside
        /// TypWlasciwy through LIKE '%…%'.
        /// </summary>
        private readonly string PointModuleTypeNamespace = @"EvroTec.Hurt.Core.ModulyPlatformy.PrzeliczPunktyWgRegul, EvroTec.Hurt.Core";

        public void Uruchom(IQueryWrapper dbContext)
        {
            UpdatePointModule();
        }

        private void UpdatePointModule()
        {
            var pointModules = GetPointModules();
            foreach (var pointModule in pointModules)
            {
                if (pointModule.ParametryDynamiczne.ContainsKey("OdCzegoLiczycPunkty"))
                {
                    // Working on the JSON text lets the replacements reach the names whatever
                    // shape the stored value has.
                    var calculatePointsFrom = pointModule.ParametryDynamiczne["OdCzegoLiczycPunkty"].ToJson();
                    if (string.IsNullOrWhiteSpace(calculatePointsFrom))
                    {
                        continue;
                    }

                    var dataHasBeenUpdated = false;
                    // The checks are case-sensitive substring matches, so an old name inside a
                    // longer token is rewritten as well.
                    if (calculatePointsFrom.Contains("FakturyNiezaplacone"))
                    {
                        calculatePointsFrom = calculatePointsFrom.Replace("FakturyNiezaplacone", CalculatePointsFromType.InvoiceNotPaid.ToString());
                        dataHasBeenUpdated = true;
                    }
                    if (calculatePointsFrom.Contains("FakturyZaplacone"))
                    {
                        calculatePointsFrom = calculatePointsFrom.Replace("FakturyZaplacone", CalculatePointsFromType.InvoicePaid.ToString());
                        dataHasBeenUpdated = true;
                    }
                    if (calculatePointsFrom.Contains("TylkoZamowieniaB2B"))
                    {
                        calculatePointsFrom = calculatePointsFrom.Replace("TylkoZamowieniaB2B", CalculatePointsFromType.OnlyB2bOrders.ToString());
                        dataHasBeenUpdated = true;
                    }
                    if (calculatePointsFrom.Contains("Zamowienie"))
                    {
                        calculatePointsFrom = calculatePointsFrom.Replace("Zamowienie", CalculatePointsFromType.Order.ToString());
                        dataHasBeenUpdated = true;
                    }


                    if (dataHasBeenUpdated)
                    {
                        // The value is parsed back from JSON so the parameter again holds a
                        // structured value rather than JSON text.
                        pointModule.ParametryDynamiczne["OdCzegoLiczycPunkty"] = calculatePointsFrom.FromJson<object>();

                        _dataAccess.AktualizujPojedynczy(pointModule, _clientManager.SztucznyAdministrator());
                    }
                }
            }
        }
        private Zadanie[] GetPointModules()
        {
            // The Ids come back as int and are widened to long so they can be compared with
            // Zadanie.Id.
            var ids = _dataAccess.PobierzWgSql<int>($"SELECT Id FROM dbo.Zadanie WHERE {nameof(Zadanie.TypWlasciwy)} LIKE '%{PointModuleTypeNamespace}%'")?.Select(x=>(long)x).ToArray();
            if (ids.IsNullOrEmpty())
            {
                return Array.Empty<Zadanie>();
            }
            return _dataAccess.Pobierz<Zadanie>(null, x => ids.Contains(x.Id)).ToArray();
        }
    }
}
