/*
 * Converts stored content controls (TrescKolumna rows) from old control types to newer datatable
 * control types, as an update script. Uruchom walks each old type in
 * OldControlTypeVsNewControlType, loads the matching rows through GetControlsByType, rewrites each
 * row's dynamic parameters and type, and then converts SQL report controls, whose parameters have
 * a different layout. Column headers are renamed through HeadersMapper and option flags through
 * AnotherPropertiesMapper. Rows whose settings cannot be converted are queued for deletion.
 * UpdateAndDeleteControls writes each type's updates and deletions before the next type is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using ServiceStack.Text.Jsv;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Api;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.UnityDependencyResolver;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s59_020 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Both dependencies are resolved from the container when the script object is created, not
        /// when Uruchom runs.
        /// </summary>
        private readonly IDaneDostep _dataAccess = Resolver.Resolve<IDaneDostep>();
        private readonly IClientManager _clientManager = Resolver.Resolve<IClientManager>();

        /// <summary>
        /// The old type names have a space after the comma before the assembly name, and the new
        /// ones below do not. GetControlsByType matches on this exact text inside TypWlasciwy, so
        /// the spacing matters for finding rows.
        /// </summary>
        private static string FilledFormOldControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.FormularzeWypelnioneDataTable, EvroTec.Hurt.Web.Site2";
        private static string AddressListOldControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Subkonta.ListaAdresy, EvroTec.Hurt.Web.Site2";
        private static string LimitListOldControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Subkonta.ListaLimitow, EvroTec.Hurt.Web.Site2";
        private static string CostPlaceListOldControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Subkonta.ListaMiejscKosztow, EvroTec.Hurt.Web.Site2";
        private static string SubaccountListOldControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Subkonta.ListaSubkont, EvroTec.Hurt.Web.Site2";
        private static string SubaccountGroupListOldControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Subkonta.ListaSubkontGrup, EvroTec.Hurt.Web.Site2";
        private static string AcceptranceTemplateListOldControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Subkonta.ListaSzablonowAkceptacji, EvroTec.Hurt.Web.Site2";
        private static string ReportOldControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.RaportySql, EvroTec.Hurt.Web.Site2";
        private static string ClientPointOldControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Point.ClientPointDatatableControl, EvroTec.Hurt.Web.Site2";

        /// <summary>
        /// The new assembly-qualified names are passed to Type.GetType and stored as the control's
        /// TypWlasciwy after conversion.
        /// </summary>
        private static string FilledFormControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Form.FilledFormTemplateDatatableControl,EvroTec.Hurt.Web.Site2";
        private static string AddressListControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Client.AddressDatatableControl,EvroTec.Hurt.Web.Site2";
        private static string LimitListControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Subkonta.LimitTemplateDatatableControl,EvroTec.Hurt.Web.Site2";
        private static string CostPlaceListControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Subkonta.CostPlaceDatatableControl,EvroTec.Hurt.Web.Site2";
        private static string SubaccountListControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Subkonta.SubaccountDatatableControl,EvroTec.Hurt.Web.Site2";
        private static string SubaccountGroupListControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Subkonta.SubaccountGroupDatatableControl,EvroTec.Hurt.Web.Site2";
        private static string AcceptranceTemplateListControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Subkonta.AcceptanceTemplateDatatableControl,EvroTec.Hurt.Web.Site2";
        private static string ReportControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.SqlReportDatatableControl,EvroTec.Hurt.Web.Site2";
        private static string ClientPointControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Point.ClientPointDatatableControl,EvroTec.Hurt.Web.Site2";

        /// <summary>
        /// Pairs each old datatable type with its replacement. The SQL report type is not listed
        /// here because UpdateReportControls handles it separately. Every key here also has an
        /// entry in HeadersMapper, which UpdateDatatableControl indexes directly.
        /// </summary>
        private Dictionary<string, string> OldControlTypeVsNewControlType = new()
        {
            { FilledFormOldControlType, FilledFormControlType },
            { AddressListOldControlType, AddressListControlType },
            { LimitListOldControlType, LimitListControlType},
            { CostPlaceListOldControlType, CostPlaceListControlType},
            { SubaccountListOldControlType, SubaccountListControlType },
            { SubaccountGroupListOldControlType, SubaccountGroupListControlType },
            { AcceptranceTemplateListOldControlType, AcceptranceTemplateListControlType},
            { ClientPointOldControlType, ClientPointControlType }
        };

        /// <summary>
        /// Renames option flags from the old parameter keys to the new ones. SetAnotherProperties
        /// applies it to both datatable and report controls.
        /// </summary>
        private Dictionary<string, string> AnotherPropertiesMapper = new()
        {
            { "PokazujWyszukiwarke", "SearchingEnabled" },
            { "PozwalajNaPobieranieCsv", "CsvExportEnabled" },
            { "PozwalajNaDodawanie", "CreateEnabled" },
            { "PozwalajNaEdycje", "EditEnabled" },
            { "PozwalajNaUsuwanie", "DeleteEnabled" },
        };

        /// <summary>
        /// For each old control type, maps an old column property name to its new name. Pairs with
        /// identical names still matter, because a column whose name is missing from its type's map
        /// is dropped during conversion. For example, a subaccount column "Nazwa" becomes "Name",
        /// while an unknown column is discarded.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> HeadersMapper = new()
        {
            { FilledFormOldControlType, new Dictionary<string, string>
                {
                    { "FilledFormIndex", "FilledFormIndex" },
                    { "Archive", "Archive" },
                    { "CreatedOn", "CreatedOn" },
                    { "AuthorName", "AuthorName" },
                    { "AssignedEmployeeName", "AssignedEmployeeName"},
                    { "CurrentStatusName", "CurrentStatusName" },
                    { "DocumentName", "DocumentName" },
                }
            },
            {
                AddressListOldControlType, new Dictionary<string, string>
                {
                    { "Name", "Name" },
                    { "Street", "Street" },
                    { "FullStreet", "FullStreet" },
                    { "City", "City" },
                    { "PostalCode", "PostalCode" },
                    { "Phone", "Phone" },
                    { "CountryName", "CountryName" },
                    { "RegionName", "RegionName" },
                    { "Email", "Email" },
                    { "LocalNumber", "LocalNumber" },
                    { "HomeNumber", "HomeNumber" },
                    { "TaxNumber", "TaxNumber" },
                    { "OneTimeAddress", "OneTimeAddress" },
                    { "Active", "Active" },
                    { "CreatedDate", "CreatedDate" }
                }
            },
            { LimitListOldControlType, new Dictionary<string, string>
                {
                    { "Nazwa", "Name" },
                    { "WartoscZamowien", "Value" },
                    { "IloscMiesiecy", "Duration" },
                    { "OdKiedy", "StartDate" },
                    { "Tworca", "Author" },
                    { "OdJakiejKwotyLimit", "LimitFromValue" },
                    { "DokumentyDoLimitu", "LimitFromDocuments" },
                }
            },
            { CostPlaceListOldControlType, new Dictionary<string, string>
                {
                    { "Nazwa", "Name" },
                    { "KlientId", "Author" }
                }
            },
            {
                SubaccountListOldControlType, new Dictionary<string, string>
                {
                    { "Nazwa", "Name" },
                    { "Symbol", "Symbol" },
                    { "Nip", "TaxNumber" },
                    { "Telefon", "Phone" },
                    { "Email", "Email" },
                    { "OpiekunId", "Supervisor" },
                    { "PrzedstawicielId", "Representative" },
                    { "KlientEu", "IsEuropeanClient" },
                    { "Aktywny", "Active" },
                    { "PoleLiczbaCalkowita1", "CustomIntegerField1" },
                    { "PoleLiczbaCalkowita2", "CustomIntegerField2" },
                    { "PoleLiczbaCalkowita3", "CustomIntegerField3" },
                    { "PoleLiczbaPrzecinkowa1", "CustomDecimalField1" },
                    { "PoleLiczbaPrzecinkowa2", "CustomDecimalField2" },
                    { "PoleLiczbaPrzecinkowa3", "CustomDecimalField3" },
                    { "PoleTekst1", "CustomTextField1" },
                    { "PoleTekst2", "CustomTextField2" },
                    { "PoleTekst3", "CustomTextField3" },
                    { "PoleTekst4", "CustomTextField4" },
                    { "PoleTekst5", "CustomTextField5" },
                    { "WalutaId", "Currency" },
                    { "AdresIdDomyslny", "DefaultAddress" },
                    { "AdresIdGlowny", "MainAddress" },
                    { "DrugiOpiekunId", "SecondSupervisor" },
                    { "DataDodatnia", "AddedDate" },
                } 
            },
            {
                SubaccountGroupListOldControlType, new Dictionary<string, string>
                {
                    { "Nazwa", "Name" },
                    { "SzablonLimitowId", "LimitTemplate" },
                    { "SzablonAkceptacjiId", "AcceptanceTemplate" },
                    { "KlientId", "Author" },
                    { "MiejsceKosztowId", "CostPlace" },
                }
            },
            {
                AcceptranceTemplateListOldControlType, new Dictionary<string, string>
                {
                    { "Nazwa", "Name" },
                    { "Tworca", "Author" },
                }
            },
            { ClientPointOldControlType, new Dictionary<string, string>
                {
                    { "CreatedAt", "CreatedAt" },
                    { "Description", "Description" },
                    { "PointCount", "PointCount" }
                }
            },
        };

        /// <summary>
        /// The dbContext argument is not used. All reads and writes go through the resolved
        /// data-access service instead.
        /// </summary>
        public void Uruchom(IQueryWrapper dbContext)
        {
            // Each type is read, converted and saved in full before the next type starts.
            foreach (var controlType in OldControlTypeVsNewControlType.Keys)
            {
                UpdateDatatableControl(controlType);
            }

            // Report controls run last, with their own parameter conversion.
            UpdateReportControls();
        }

        /// <summary>
        /// Converts every control of one old datatable type. Its stored header list is reduced to
        /// the mapped columns, written as JSON under the new key, and its flags are renamed.
        /// Controls with no headers, no parseable headers or no mapped headers are deleted.
        /// </summary>
        private void UpdateDatatableControl(string controlType)
        {
            // This indexer throws if controlType has no entry, so any new type added to
            // OldControlTypeVsNewControlType also needs a header map.
            var controlHeaderMapper = HeadersMapper[controlType];
            var controls = GetControlsByType(controlType);
            var controlsToDelete = new List<TrescKolumna>();
            var controlsToUpdate = new List<TrescKolumna>();
            foreach (var control in controls)
            {
                var parameters = control.ParametryDynamiczne;

                // A control that has no stored column list cannot be converted and is removed.
                if (!parameters.TryGetValue("PropertisyZNaglowkami", out var properiesObject))
                {
                    controlsToDelete.Add(control);
                    continue;
                }

                // The old parameter holds a JSV-serialized array of column descriptors. It is read
                // through ToString on the stored object.
                var parsedProperies = new JsvSerializer<PropertisZNaglowkiem[]>().DeserializeFromString(properiesObject.ToString());
                if (parsedProperies.IsNullOrEmpty())
                {
                    controlsToDelete.Add(control);
                    continue;
                }

                // Keeps only the columns known for this type and renames them. Display text and
                // sorting settings are copied unchanged. For example, a limit-list entry
                // "IloscMiesiecy" turns into "Duration" with the same caption.
                var mappedProperies = parsedProperies
                    .Where(x => controlHeaderMapper.ContainsKey(x.NazwaPropertisa))
                    .Select(x => new PropertisZNaglowkiem
                    {
                        NazwaPropertisa = controlHeaderMapper[x.NazwaPropertisa],
                        FrazaWyswietlana = x.FrazaWyswietlana,
                        DomyslneSortowanie = x.DomyslneSortowanie,
                        KierunekSortowania = x.KierunekSortowania
                    })
                    .ToArray();

                // If none of the stored columns are in the map, the control would show nothing, so
                // it is deleted.
                if (mappedProperies.IsNullOrEmpty())
                {
                    controlsToDelete.Add(control);
                    continue;
                }

                // The old key is removed before the new one is added. Dictionary.Add throws if
                // "ColumnsToShowJSON" is already present.
                parameters.Remove("PropertisyZNaglowkami");
                // The new format is System.Text.Json output, not JSV like the old key.
                parameters.Add("ColumnsToShowJSON", JsonSerializer.Serialize(mappedProperies));

                SetAnotherProperties(parameters);
                // The modified dictionary is assigned back so that the entity carries the changed
                // parameters into the update.
                control.ParametryDynamiczne = parameters;

                // Switches the control to its new type, looked up from the old type name being
                // processed.
                control.TypWlasciwy = Type.GetType(OldControlTypeVsNewControlType[controlType]);
                controlsToUpdate.Add(control);
            }

            UpdateAndDeleteControls(controlsToUpdate, controlsToDelete);
        }

        /// <summary>
        /// Converts SQL report controls. The list of report ids is reduced to a single ReportId and
        /// the flags are renamed. Controls without ids, or with ids that cannot be parsed, are
        /// deleted.
        /// </summary>
        private void UpdateReportControls()
        {
            var controlType = ReportOldControlType;
            var controls = GetControlsByType(controlType);
            var controlsToUpdate = new List<TrescKolumna>();
            var controlsToDelete = new List<TrescKolumna>();
            foreach (var control in controls)
            {
                var parameters = control.ParametryDynamiczne;
                // A report control with no stored report list is removed.
                if (!parameters.TryGetValue("RaportyDoPokazania", out var reportIdsObject))
                {
                    controlsToDelete.Add(control);
                    continue;
                }

                List<long> parsedIds = new List<long>();

                // A parse failure queues the control for deletion. parsedIds then stays empty, so
                // the check below also skips the rest of the conversion.
                try
                {
                    parsedIds = new JsvSerializer<List<long>>().DeserializeFromString(reportIdsObject.ToString());
                }
                catch
                {
                    controlsToDelete.Add(control);
                }

                if (!parsedIds.Any())
                {
                    controlsToDelete.Add(control);
                    continue;
                }

                parameters.Remove("RaportyDoPokazania");
                // Only the first id is kept. For example, a stored list "[12,34]" becomes ReportId
                // 12.
                parameters.Add("ReportId", parsedIds.First());

                // Report controls get the same flag renaming as datatable controls, but no header
                // mapping.
                SetAnotherProperties(parameters);

                control.TypWlasciwy = Type.GetType(ReportControlType);
                control.ParametryDynamiczne = parameters;
                controlsToUpdate.Add(control);
            }

            UpdateAndDeleteControls(controlsToUpdate, controlsToDelete);
        }

        /// <summary>
        /// Finds controls whose TypWlasciwy contains the given type name. It first queries matching
        /// ids with SQL, then loads the entities through the data-access layer and filters them by
        /// those ids in memory.
        /// </summary>
        private TrescKolumna[] GetControlsByType(string type)
        {
            // Single quotes are doubled because the name is placed directly inside a quoted SQL
            // literal.
            var safeType = type.Replace("'", "''");
            // The surrounding % wildcards match the name anywhere in the stored value. Ids come
            // back as int and are widened to long below to compare with the entity Id.
            var typeBasedIds = _dataAccess.PobierzWgSql<int>($"SELECT Id FROM dbo.TrescKolumna WHERE TypWlasciwy LIKE '%{safeType}%'");
            var ids = typeBasedIds.Select(x => (long)x).ToArray();
            if (ids.IsNullOrEmpty())
            {
                // If no ids match, the full entity load is skipped.
                return Array.Empty<TrescKolumna>();
            }

            // Loads every TrescKolumna as the administrator context and keeps only those whose Id
            // was matched.
            var typeBasedControls = _dataAccess.Pobierz<TrescKolumna>(_clientManager.SztucznyAdministrator()).Where(x => ids.Contains(x.Id)).ToArray();

            return typeBasedControls;
        }

        /// <summary>
        /// Renames flag keys in place. Each old key found has its value moved to the new key, and
        /// missing keys are left alone. Add throws if the new key already exists in the dictionary.
        /// </summary>
        private void SetAnotherProperties(Dictionary<string, object> parameters)
        {
            foreach (var mapper in AnotherPropertiesMapper)
            {
                if (parameters.TryGetValue(mapper.Key, out var property))
                {
                    parameters.Remove(mapper.Key);
                    parameters.Add(mapper.Value, property);
                }
            }
        }
        
        /// <summary>
        /// Updates are saved before deletions. Either call is skipped when its list is empty, and
        /// deletions are made by Id.
        /// </summary>
        private void UpdateAndDeleteControls(List<TrescKolumna> controlsToUpdate, List<TrescKolumna> controlsToDelete)
        {
            if (controlsToUpdate.Any())
            {
                _dataAccess.AktualizujListe(controlsToUpdate, _clientManager.SztucznyAdministrator());
            }

            if (controlsToDelete.Any())
            {
                _dataAccess.Usun<TrescKolumna, long>(controlsToDelete.Select(x => x.Id));
            }
        }
    }
}
