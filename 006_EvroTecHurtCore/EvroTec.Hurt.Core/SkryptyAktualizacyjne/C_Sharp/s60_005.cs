/*
 * Rewrites stored client property names, replacing each key of
 * ModelKlientPropertyVsClientDtoProperty with its mapped value, in three places: the dynamic
 * parameters of matching content columns (TrescKolumna), of matching tasks (Zadanie), and three
 * rows of Ustawienie. Uruchom opens one transaction and passes it through every read and write:
 * first each control type, then each task type, then the settings, and commits only if all of them
 * succeed. Each row's JSV text is parsed into a dictionary, the single parameter named by the type
 * map is converted through GetNewParameterValue, and the row is written back.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using ServiceStack.Text;
using ServiceStack.Text.Jsv;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s60_005 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Maps a content column type to the one dynamic parameter whose value names client
        /// properties. The type is matched as a substring of TypWlasciwy, so the PoleKlienta entry
        /// also selects PoleKlientaLiquid rows; those rows are only changed if they hold
        /// WartoscDoPokazania.
        /// </summary>
        private readonly Dictionary<string, string> ControlTypeVsPropertyName = new Dictionary<string, string>
        {
            {  "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Pracownik", "PolaDodatkowe"}
            , {"EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Koszyk.KoszykCalosc2", "IdentyfikatorKonataNadrzednego"}
            , {"EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.MojeKontoDropdown", "PoleKlienta"}
            , {"EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.PoleKlienta", "WartoscDoPokazania"}
            , {"EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.PoleKlientaLiquid", "PoleKlientaWymaganeDoRenderowania"}

        };

        /// <summary>
        /// Same pairing as the control map, but applied to rows of dbo.Zadanie.
        /// </summary>
        private readonly Dictionary<string, string> TaskVsPropertyName = new Dictionary<string, string> 
        {
            {  "EvroTec.Hurt.AkcjeKoszyka.BlokadaFinalizacjiKoszykaNaPodstawieAdresu", "NazwaPolaKlientaZDozwolonymiSymbolamiKrajow"}
        };

        /// <summary>
        /// Each id already carries its own single quotes so that GetSettings can join them straight
        /// into the IN list.
        /// </summary>
        private readonly string[] SettingIds = { "'ilosc_dni_nadanie_klientowi_kategori_przeterminowane_faktury_pobieranie_z_pola_klienta'",
            "'platnosci_nrkonta_pole'", "'PolaDziedziczonePrzezSubkonto'" };
        private readonly string GetControlsByTypeQuery = "SELECT Id, ParametryDynamiczne FROM dbo.TrescKolumna WHERE TypWlasciwy LIKE '%{0}%'";
        private readonly string GetSettingQuery = "SELECT Id, Wartosc FROM dbo.Ustawienie WHERE Id IN ({0})";
        private readonly string GetTaskByTypeQuery = "SELECT Id, ParametryDynamiczne FROM dbo.Zadanie WHERE TypWlasciwy LIKE '%{0}%'";
        /// <summary>
        /// The {1} slot receives a single row Id, so the IN clause always has one element here.
        /// </summary>
        private readonly string UpdateControlCommand = "UPDATE dbo.TrescKolumna SET ParametryDynamiczne = '{0}' WHERE Id IN ({1})";
        private readonly string UpdateTaskCommand = "UPDATE dbo.Zadanie SET ParametryDynamiczne = '{0}' WHERE Id IN ({1})";
        /// <summary>
        /// {0} is filled with either the bare word NULL or an already quoted literal, which is why
        /// it has no quotes of its own.
        /// </summary>
        private readonly string UpdateSettingCommand = "UPDATE dbo.Ustawienie SET Wartosc = {0} WHERE Id = '{1}'";
        /// <summary>
        /// Old client property name to new name. A name missing from this map is treated as having
        /// no replacement, which makes callers drop it.
        /// </summary>
        private readonly Dictionary<string, string> ModelKlientPropertyVsClientDtoProperty = new Dictionary<string, string>
        {
            {  "Id","Id"}
            , {"Nazwa","Name"}
            , {"Symbol","Symbol"}
            , {"Nip","TaxNumber"}
            , {"Telefon","Phone"}
            , {"Email","Email"}
            , {"DodatkowyEmail","AdditionalEmail"}
            , {"Aktywny","Active"}
            , {"DataDodatnia","ClientAddedDate"}
            , {"PoleTekst1","TextField1"}
            , {"PoleTekst2","TextField2"}
            , {"PoleTekst3","TextField3"}
            , {"PoleTekst4","TextField4"}
            , {"PoleTekst5","TextField5"}
            , {"OpiekunId","SupervisorId"}
            , {"DrugiOpiekunId","SecondSupervisorId"}
            , {"PrzedstawicielId","RepresentativeId"}
            , {"KlientEu","EuClient"}
            , {"Eksport","ExportClient"}
            , {"PoziomCenowyId","PriceLvl"}
            , {"Rabat","Discount"}
            , {"LimitKredytu","CreditLimit"}
            , {"IloscWykorzystanegoKredytu","AmountOfCreditUsed"}
            , {"IloscPozostalegoKredytu","AmoutOfCreditRemaining"}
            , {"PoleLiczbaCalkowita1","IntegerField1"}
            , {"PoleLiczbaCalkowita2","IntegerField2"}
            , {"PoleLiczbaCalkowita3","IntegerField3"}
            , {"PoleLiczbaPrzecinkowa1","FloatingField1"}
            , {"PoleLiczbaPrzecinkowa2","FloatingField2"}
            , {"PoleLiczbaPrzecinkowa3","FloatingField3"}
            , {"MagazynDomyslny","DefaultWarehouse"}
            , {"WalutaId","CurrencyId"}
            , {"BlokadaZamowien","OrderBlocking"}
            , {"MinimalnaWartoscZamowienia","MinimumOrderValue"}
            , {"StaleUkrywanieCen","ConstantPriceHiding"}
            , {"WidziPunkty","SeesThePoints"}
            , {"IndywidualnaStawaVat","IndividualVatRate"}
            , {"IloscDniPlatnosciOdroczonej","DeferredPaymentNumberOfDays"}
            , {"CenaDetalicznaPoziomID",  "RetailPriceLevelId"}
            , {"ZgodaNaNewsletter","NewsletterConsent"}
            , {"DostepneMagazyny","AvailableWarehouse"}
            , {"Koncesja" ,"Concessions"}
            , {"PowodBlokady","ReasonForBlocking"}
            , {"Kategorie","CategoryIds"}
        };

        /// <summary>
        /// The order of steps doesn't matter for the data, since each step touches different rows,
        /// but Commit must come last. An exception from any update rolls back inside
        /// ExecuteUpdateCommand and then leaves this method before Commit runs.
        /// </summary>
        public void Uruchom(IQueryWrapper dbContext)
        {
            using (var transaction = dbContext.BeginTransaction())
            {
                foreach (var controlTypeVsProperty in ControlTypeVsPropertyName)
                {
                    UpdateControl(dbContext, transaction, controlTypeVsProperty);
                }

                foreach (var taskVsProperty in TaskVsPropertyName)
                {
                    UpdateTask(dbContext, transaction, taskVsProperty);
                }

                UpdateSettings(dbContext, transaction);

                transaction.Commit();
            }
        }

        /// <summary>
        /// Rows that lack the named parameter are left untouched and no UPDATE is issued for them.
        /// </summary>
        private void UpdateControl(IQueryWrapper dbContext, Contracts.Managers.ITransactionManager transaction, KeyValuePair<string, string> controlTypeVsProperty)
        {
            var controlDynamicParameters = GetControlDynamicParameters(dbContext, transaction, controlTypeVsProperty.Key);
            foreach (KeyValuePair<int, string> controlDynamicPrameter in controlDynamicParameters)
            {
                var controlParameters = new JsvSerializer<Dictionary<string, object>>().DeserializeFromString(controlDynamicPrameter.Value);
                if (controlParameters.TryGetValue(controlTypeVsProperty.Value, out var propertyValue))
                {
                    // A null result means the value held no mappable name. The parameter is then
                    // removed rather than stored as null.
                    var newValue = GetNewParameterValue(propertyValue);
                    if (newValue is null)
                    {
                        controlParameters.Remove(controlTypeVsProperty.Value);
                    }
                    else
                    {
                        controlParameters[controlTypeVsProperty.Value] = newValue;
                    }
                    // Quotes are doubled so the JSV text can sit inside the single-quoted literal
                    // of UpdateControlCommand.
                    var jsonString = new JsvSerializer<Dictionary<string, object>>().SerializeToString(controlParameters);
                    var updateCommand = string.Format(UpdateControlCommand, jsonString.Replace("'", "''"), controlDynamicPrameter.Key);
                    ExecuteUpdateCommand(dbContext, transaction, updateCommand);
                }
            }
        }

        /// <summary>
        /// Mirrors UpdateControl for dbo.Zadanie rows. It uses the same parse, convert or remove,
        /// and write-back steps with UpdateTaskCommand.
        /// </summary>
        private void UpdateTask(IQueryWrapper dbContext, Contracts.Managers.ITransactionManager transaction, KeyValuePair<string, string> taskVsProperty)
        {
            var taskDynamicParameters = GetTaskDynamicParameters(dbContext, transaction, taskVsProperty.Key);
            foreach (KeyValuePair<int, string> taskDynamicPrameter in taskDynamicParameters)
            {
                var taskParameters = new JsvSerializer<Dictionary<string, object>>().DeserializeFromString(taskDynamicPrameter.Value);
                if (taskParameters.TryGetValue(taskVsProperty.Value, out var propertyValue))
                {
                    var newValue = GetNewParameterValue(propertyValue);
                    if (newValue is null)
                    {
                        taskParameters.Remove(taskVsProperty.Value);
                    }
                    else
                    {
                        taskParameters[taskVsProperty.Value] = newValue;
                    }
                    var jsonString = new JsvSerializer<Dictionary<string, object>>().SerializeToString(taskParameters);
                    var updateCommand = string.Format(UpdateTaskCommand, jsonString.Replace("'", "''"), taskDynamicPrameter.Key);
                    ExecuteUpdateCommand(dbContext, transaction, updateCommand);
                }
            }
        }
        /// <summary>
        /// Every setting found is rewritten, even when its value does not change. A null or
        /// unmapped value becomes SQL NULL, so for example Wartosc "Nip" becomes 'TaxNumber' while
        /// "Foo" becomes NULL.
        /// </summary>
        private void UpdateSettings(IQueryWrapper dbContext, Contracts.Managers.ITransactionManager transaction)
        {
            var settings = GetSettings(dbContext, transaction);
            foreach (KeyValuePair<string, string> setting in settings)
            {
                var newValue = GetNewParameterValue(setting.Value);
                newValue = string.IsNullOrEmpty(newValue) ? "NULL" : $"'{newValue}'";
                var updateCommand = string.Format(UpdateSettingCommand, newValue, setting.Key);
                ExecuteUpdateCommand(dbContext, transaction, updateCommand);
            }
        }

        /// <summary>
        /// A value is treated as a list only when its text contains '['. Otherwise the whole string
        /// is looked up as one name. For example "Email" gives "Email", "Nip" gives "TaxNumber",
        /// and "[Nip,Foo]" is parsed as a JSV string array.
        /// </summary>
        private string GetNewParameterValue(object propertyValue)
        {
            if (propertyValue is null)
            {
                return null;
            }
            var propertyValueAsStr = propertyValue.ToString();
            if (!propertyValueAsStr.Contains("["))
            {
                return GetValue(propertyValueAsStr);
            }

            var propertyValues = new JsvSerializer<string[]>().DeserializeFromString(propertyValueAsStr);
            return GetValue(propertyValues);
        }

        /// <summary>
        /// Unknown names are silently dropped and the rest keep their order. For example
        /// [Nip,Foo,Email] yields a JSV list of TaxNumber and Email. Returns null when nothing
        /// maps, so the caller removes or nulls the value instead of storing an empty list.
        /// </summary>
        private string GetValue(string[] propertyValues)
        {
            var serializedClientPropertyList = new List<string>();
            foreach (var propertyValue in propertyValues)
            {
                if (ModelKlientPropertyVsClientDtoProperty.TryGetValue(propertyValue, out var valueInClientDto))
                {
                    serializedClientPropertyList.Add(valueInClientDto);
                }
            }
            if (serializedClientPropertyList.Count == 0)
            {
                return null;
            }
            return new JsvSerializer<List<string>>().SerializeToString(serializedClientPropertyList);
        }

        /// <summary>
        /// Returns null for an unknown name, which callers read as "remove this parameter" or "set
        /// to NULL".
        /// </summary>
        private string GetValue(string propertyValue)
        {
            if (ModelKlientPropertyVsClientDtoProperty.TryGetValue(propertyValue, out var valueInClientDto))
            {
                return valueInClientDto;
            }
            return null;
        }

        /// <summary>
        /// Returns Id to raw ParametryDynamiczne text for every TrescKolumna row whose TypWlasciwy
        /// contains controlType. The do/while reads the current row before calling Read, so it
        /// relies on the reader already being on the first row when the callback runs.
        /// </summary>
        private Dictionary<int, string> GetControlDynamicParameters(IQueryWrapper dbContext, Contracts.Managers.ITransactionManager transaction, string controlType)
        {
            var controlDynamicParameters = new Dictionary<int, string>();
            var query = string.Format(GetControlsByTypeQuery, controlType);
            dbContext.QueryHandler.ExecuteReader(query, reader =>
            {
                if (reader.HasRows)
                {
                    do
                    {
                        // The value is read as a non-null string. Dictionary.Add throws if the
                        // same Id comes back twice.
                        controlDynamicParameters.Add(reader.GetFieldValue<int>(0), reader.GetFieldValue<string>(1));
                    }
                    while (reader.Read());
                }
            }, transaction.DbTransaction);
            return controlDynamicParameters;
        }

        /// <summary>
        /// Same reading pattern as GetControlDynamicParameters, over dbo.Zadanie.
        /// </summary>
        private Dictionary<int, string> GetTaskDynamicParameters(IQueryWrapper dbContext, Contracts.Managers.ITransactionManager transaction, string taskType)
        {
            var taskDynamicParameters = new Dictionary<int, string>();
            var query = string.Format(GetTaskByTypeQuery, taskType);
            dbContext.QueryHandler.ExecuteReader(query, reader =>
            {
                if (reader.HasRows)
                {
                    do
                    {
                        taskDynamicParameters.Add(reader.GetFieldValue<int>(0), reader.GetFieldValue<string>(1));
                    }
                    while (reader.Read());
                }
            }, transaction.DbTransaction);
            return taskDynamicParameters;
        }

        /// <summary>
        /// Settings are keyed by their Id as returned from the table. Ids in SettingIds that have
        /// no row are simply absent, so UpdateSettings never inserts them.
        /// </summary>
        private Dictionary<string, string> GetSettings(IQueryWrapper dbContext, Contracts.Managers.ITransactionManager transaction)
        {
            var settings = new Dictionary<string, string>();
            var ids = string.Join(",", SettingIds);
            var query = string.Format(GetSettingQuery, ids);
            dbContext.QueryHandler.ExecuteReader(query, reader =>
            {
                if (reader.HasRows)
                {
                    do
                    {
                        // Unlike the parameter readers, this one checks for DBNull so that an
                        // empty setting reaches GetNewParameterValue as null.
                        settings.Add(reader.GetFieldValue<string>(0), !reader.IsDBNull(1) ? reader.GetFieldValue<string>(1) : null);
                    }
                    while (reader.Read());
                }
            }, transaction.DbTransaction);
            return settings;
        }

        /// <summary>
        /// Rolls the shared transaction back before rethrowing, so a failed statement undoes every
        /// earlier update of this run. The exception still propagates and aborts Uruchom before
        /// Commit.
        /// </summary>
        private void ExecuteUpdateCommand(IQueryWrapper dbContext, Contracts.Managers.ITransactionManager transaction, string command)
        {
            try
            {
                dbContext.QueryHandler.ExecuteNonQuery(command, transaction.DbTransaction);
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
        }
    }
}
