/*
 * Reassigns the primary keys of country (Kraje) and region (Region) rows to IDs produced by the ID
 * generator, following the config for the ERP named in the system_erp setting, and rewrites the
 * columns that refer to them. Uruchom picks the per-ERP config and loads the regions first. It
 * then renumbers countries and passes the old-to-new country map on, so each region points at its
 * new country before its own ID is generated. Each renumbering drops the table's key and
 * foreign-key constraints, deletes rows whose ID another row is about to take, rewrites ID lists
 * stored in basket-condition tasks, updates the rows and referencing columns pair by pair, and
 * restores the constraints. Both renumberings run inside the transaction opened in Uruchom.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ServiceStack.Text.Common;
using ServiceStack.Text.Json;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.Providers;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces.Sync;
using EvroTec.Hurt.Model48.Dependency;
using ServiceStack.OrmLite;
using ServiceStack.Text;
using EvroTec.Hurt.Api.SdkModel;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Api.SdkModel.Basket;


namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s58_005 : ISkryptAktualizujacy
    {
        #region Pola
        /// <summary>
        /// Services are resolved from the container when the script object is constructed, and all
        /// SQL below goes through _dataAccess.DbORM.
        /// </summary>
        private readonly IDaneDostep _dataAccess = Resolver.Resolve<IDaneDostep>();
        private readonly IRegionProvider _regionProvider = Resolver.Resolve<IRegionProvider>();
        private readonly IGenerateIdProvider _idGenerator = Resolver.Resolve<IGenerateIdProvider>();

        /// <summary>
        /// Per-ERP switches. When a flag is set, every country or region is renumbered; when it is
        /// clear, only rows with a negative Id are. An ERP missing from this table makes Uruchom do
        /// nothing. Only one entry sets useNameOnlyForSyncCountry, and none sets
        /// useSymbolOnlyForSyncCountry.
        /// </summary>
        private Dictionary<SdkEnum.ERPProviderzy, ErpIdGenerationConfig> erpVsGenerateSynchronizedObjIdCountryVsRegion
            = new Dictionary<SdkEnum.ERPProviderzy, ErpIdGenerationConfig>
            {
                {
                    SdkEnum.ERPProviderzy.EvroTec,
                    new ErpIdGenerationConfig(generateIdForSyncCountry:true, generateIdForSyncRegion:true)
                },
                {
                    SdkEnum.ERPProviderzy.Comarch,
                    new ErpIdGenerationConfig(generateIdForSyncCountry:false, generateIdForSyncRegion:false)
                },
                {
                    SdkEnum.ERPProviderzy.SferisERP,
                    new ErpIdGenerationConfig(generateIdForSyncCountry:false, generateIdForSyncRegion:false)
                },
                {
                    SdkEnum.ERPProviderzy.PabisERP,
                    new ErpIdGenerationConfig(generateIdForSyncCountry:true, generateIdForSyncRegion:false)
                },
                {
                    SdkEnum.ERPProviderzy.BrodewskiERP,
                    new ErpIdGenerationConfig(generateIdForSyncCountry:true, generateIdForSyncRegion:true)
                },
                {
                    SdkEnum.ERPProviderzy.Sferis,
                    new ErpIdGenerationConfig(generateIdForSyncCountry:true, generateIdForSyncRegion:true, useNameOnlyForSyncCountry:true)
                },
                {
                    SdkEnum.ERPProviderzy.Optimes,
                    new ErpIdGenerationConfig(generateIdForSyncCountry:true, generateIdForSyncRegion:true)
                },
                {
                    SdkEnum.ERPProviderzy.ERPMatic,
                    new ErpIdGenerationConfig(generateIdForSyncCountry:false, generateIdForSyncRegion:false)
                },
                {
                    SdkEnum.ERPProviderzy.NormaSoft,
                    new ErpIdGenerationConfig(generateIdForSyncCountry:false, generateIdForSyncRegion:false)
                },
                {
                    SdkEnum.ERPProviderzy.SokStokowy,
                    new ErpIdGenerationConfig(generateIdForSyncCountry:false, generateIdForSyncRegion:false)
                },
                {
                    SdkEnum.ERPProviderzy.ERPLightSys,
                    new ErpIdGenerationConfig(generateIdForSyncCountry:true, generateIdForSyncRegion:true)
                },
                {
                    SdkEnum.ERPProviderzy.EnovaERP,
                    new ErpIdGenerationConfig(generateIdForSyncCountry:false, generateIdForSyncRegion:false)
                },
                {
                    SdkEnum.ERPProviderzy.Insofter,
                    new ErpIdGenerationConfig(generateIdForSyncCountry:false, generateIdForSyncRegion:false)
                },
                {
                    SdkEnum.ERPProviderzy.Streamsoft,
                    new ErpIdGenerationConfig(generateIdForSyncCountry:true, generateIdForSyncRegion:true)
                },
                {
                    SdkEnum.ERPProviderzy.Altum,
                    new ErpIdGenerationConfig(generateIdForSyncCountry:false, generateIdForSyncRegion:false)
                }
            };

        /// <summary>
        /// The keys looked up in a task's dynamic parameter dictionary are BasketConditions
        /// property names, so renaming Panstwa or Regiony there changes which entry gets rewritten.
        /// </summary>
        private readonly string _countryFieldName = nameof(BasketConditions.Panstwa);
        private readonly string _regionFieldName = nameof(BasketConditions.Regiony);
        /// <summary>
        /// The double quotes are part of each value, so the WHERE clause built from these strings
        /// matches only TypWlasciwy values that include those quotes.
        /// </summary>
        private string[] _countriesModules = new[]
        {
            "\"EvroTec.Hurt.WarunkiKoszyka.KrajKlienta, EvroTec.Hurt.WarunkiKoszyka\"",
            "\"EvroTec.Hurt.WarunkiKoszyka.KrajZgodnyZLista, EvroTec.Hurt.WarunkiKoszyka\""
        };
        /// <summary>
        /// Only element 0 is used, for the region task query.
        /// </summary>
        private string[] _regionsModules = new[]
        {
            "\"EvroTec.Hurt.WarunkiKoszyka.RegionKlienta, EvroTec.Hurt.WarunkiKoszyka\""
        };

        #endregion Pola

        #region Metody publiczne

        public void Uruchom(IQueryWrapper dbContext)
        {
            // The configured ERP name is read straight from the Ustawienie table, and an empty or
            // missing value ends the script with no changes.
            var systemERP = _dataAccess.PobierzWgSqlSkalar<string>("select wartosc from Ustawienie where id='system_erp'");
            if (string.IsNullOrEmpty(systemERP))
            {
                return;
            }

            // Enum.TryParse also accepts numeric strings. A name or number that has no entry in
            // the config table still ends with no changes, at the TryGetValue below.
            if (!System.Enum.TryParse(systemERP, out SdkEnum.ERPProviderzy erp))
            {
                return;
            }

            if (erpVsGenerateSynchronizedObjIdCountryVsRegion.TryGetValue(erp,
                out ErpIdGenerationConfig idGenerationConfig))
            {
                // Commit is reached only if both renumberings finish without throwing.
                using (var trs = _dataAccess.DbORM.OpenTransaction())
                {
                    // Regions are loaded before any country ID changes, so their CountryId values
                    // are still the old country IDs, and UpdateRegionsIds translates them with the
                    // map returned below. Without GenerateIdForSyncRegion, only regions with a
                    // negative Id are renumbered.
                    var regions = idGenerationConfig.GenerateIdForSyncRegion
                        ? _regionProvider.GetAll()
                        : _regionProvider.GetAll().Where(x => x.Id < 0).ToArray();

                    // Countries go first because region IDs are generated from the region object
                    // after its CountryId has been switched to the new country ID.
                    var countries = UpdateCountriesIds(idGenerationConfig);
                    UpdateRegionsIds(regions, countries);

                    trs.Commit();
                }
            }
        }
        #endregion

        #region Metody prywatne
        /// <summary>
        /// Computes a new ID for each given region, then rewrites Region.ID, Adres.RegionId and the
        /// region-condition tasks. It returns the old-to-new map after colliding rows were removed.
        /// A region whose country is absent from oldIdVsNewIdCountries keeps the CountryId it was
        /// loaded with.
        /// </summary>
        private Dictionary<long, long> UpdateRegionsIds(RegionDto[] regions, Dictionary<long, long> oldIdVsNewIdCountries)
        {
            // With nothing to renumber, no constraint is dropped and nothing is written.
            if (!regions.Any())
            {
                return new Dictionary<long, long>();
            }

            var oldIdVsNewIdRegions = new Dictionary<long, long>();
            foreach (var region in regions)
            {
                // This is done before GenerateId so the generator sees the region's new country
                // ID.
                if (oldIdVsNewIdCountries.TryGetValue(region.CountryId, out var newCountryId))
                {
                    region.CountryId = newCountryId;
                }

                // Negative IDs are generated with TypeOfValue.Symbol and all others with
                // TypeOfValue.PermanentId; countries use the same rule.
                TypeOfValue idType = region.Id < 0 ? TypeOfValue.Symbol : TypeOfValue.PermanentId;
                oldIdVsNewIdRegions[region.Id] = _idGenerator.GenerateId(region, idType);
            }

            // The doubled braces in these interpolated strings leave literal {0} and {1}
            // placeholders for the string.Format calls below.
            var updateRegionIdSql = $"UPDATE Region SET ID = {{0}} where ID = {{1}}";
            var updateAddressRegionSql = $"UPDATE Adres SET RegionId = {{0}} where RegionId = {{1}}";

            var customerHelperJsv = "SELECT Id, Type = TypWlasciwy, DynamicDataJSV  = ParametryDynamiczne " +
                                    " FROM Zadanie where TypWlasciwy = '{0}'";

            var deleteSql = $"DELETE FROM Region WHERE Id IN ({{0}})";

            // usuniecie constraintów w definicji tabeli
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Adres DROP CONSTRAINT FK_Adresy_Regiony;");
            // Dropping the primary key and the address foreign key lets rows briefly share an ID,
            // and lets addresses point at a region not yet renamed, while pairs are updated one at
            // a time.
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Region DROP CONSTRAINT PK_Regiony;");

            // Example: the map {-5 → 10, 10 → 12} yields the removal set {10} and becomes {-5 →
            // 10}. Row 10 is deleted and row -5 becomes 10. Addresses that referenced region 10
            // keep RegionId 10 and so refer to the renamed row.
            var invalidEntitiesToRemove = GetInvalidEntitiesIdsToRemove(ref oldIdVsNewIdRegions);
            if (invalidEntitiesToRemove.Any())
            {
                var invalidEntitiesNewIds = string.Join(",", invalidEntitiesToRemove);
                var deletedOldEntitiesCmdString = string.Format(deleteSql, invalidEntitiesNewIds);
                _dataAccess.DbORM.ExecuteNonQuery(deletedOldEntitiesCmdString);
            }

            // Only tasks of the region-condition type are scanned for a Regiony list.
            var getRegionWithinTasksSql = string.Format(customerHelperJsv, _regionsModules[0]);
            UpdateTasksWithEntitiesIds(oldIdVsNewIdRegions, _regionFieldName, getRegionWithinTasksSql);

            foreach (var idPair in oldIdVsNewIdRegions)
            {
                // After the filtering above, no kept old ID equals another pair's new ID, so one
                // pair's update cannot rename a row that a later pair still has to find.
                var cmdString = string.Format(updateRegionIdSql, idPair.Value, idPair.Key);
                _dataAccess.DbORM.ExecuteNonQuery(cmdString);

                cmdString = string.Format(updateAddressRegionSql, idPair.Value, idPair.Key);
                _dataAccess.DbORM.ExecuteNonQuery(cmdString);
            }

            // dodajemy constrainty w definicji tabeli
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Region ADD CONSTRAINT PK_Regiony PRIMARY KEY (Id);");
            // ADD PRIMARY KEY fails if any two Region rows now share an Id, and the foreign key
            // fails if any Adres.RegionId has no matching region.
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Adres ADD CONSTRAINT FK_Adresy_Regiony FOREIGN KEY (RegionId) REFERENCES Region(Id);");

            // This is the map as filtered by GetInvalidEntitiesIdsToRemove.
            return oldIdVsNewIdRegions;
        }

        /// <summary>
        /// Renumbers countries the way UpdateRegionsIds renumbers regions. It also rewrites
        /// Region.KrajId, Adres.KrajId, the Panstwo and WysylkaPanstwo columns of Rejestracja and
        /// the CountryDb name translations. It returns the filtered old-to-new map that region
        /// processing relies on.
        /// </summary>
        private Dictionary<long, long> UpdateCountriesIds(ErpIdGenerationConfig idGenerationConfig)
        {
            var countries = _dataAccess.DbORM.SqlList<CountryDto>(idGenerationConfig.GenerateIdForSyncCountry
                ? "SELECT Id, Name = Nazwa, Symbol from Kraje"
                : "SELECT Id, Name = Nazwa, Symbol from Kraje where Id < 0");

            if (!countries.Any())
            {
                return new Dictionary<long, long>();
            }

            var oldIdVsNewIdCountries = new Dictionary<long, long>();
            foreach (var country in countries)
            {
                TypeOfValue idType = country.Id < 0 ? TypeOfValue.Symbol : TypeOfValue.PermanentId;
                // Blanking Symbol or Name before GenerateId leaves the generator only the other
                // field for this country. The blanked value is never written back, since the
                // updates below change only IDs.
                if (idGenerationConfig.UseNameOnlyForSyncCountry)
                {
                    country.Symbol = string.Empty;
                }

                if (idGenerationConfig.UseSymbolOnlyForSyncCountry)
                {
                    country.Name = string.Empty;
                }

                oldIdVsNewIdCountries[country.Id] = _idGenerator.GenerateId(country, idType);
            }

            var updateCountryIdSql = $"UPDATE Kraje SET ID = {{0}} where ID = {{1}}";
            var updateRegionCountrySql = $"UPDATE Region SET KrajId = {{0}} where KrajId = {{1}}";
            var updateAdresCountrySql = $"UPDATE Adres SET KrajId = {{0}} where KrajId = {{1}}";
            // Rejestracja holds the country as text, hence the quoted values.
            var updateCompanySql = $"UPDATE Rejestracja SET Panstwo = '{{0}}' where Panstwo = '{{1}}'";
            var updateCompanyDeliverySql = $"UPDATE Rejestracja SET WysylkaPanstwo = '{{0}}' where WysylkaPanstwo = '{{1}}'";
            // Only translations of type CountryDb for the Nazwa field follow the country to its
            // new ID.
            var updateTranslations = $"UPDATE TranslationsObjectsLong SET ObiektId = {{0}} WHERE ObiektId = {{1}} AND Typ = 'CountryDb' AND Pole = 'Nazwa'";

            // Both country-condition task types are matched, since each can hold a Panstwa list.
            var customerHelperJsv = "SELECT Id, Type = TypWlasciwy, DynamicDataJSV  = ParametryDynamiczne " +
                                    " FROM Zadanie where TypWlasciwy in ('{0}','{1}')";

            var deleteSql = $"DELETE FROM Kraje WHERE Id IN ({{0}})";
           
            // usuniecie constraintów w definicji tabeli
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Adres DROP CONSTRAINT FK_Adresy_Kraje;");
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Region DROP CONSTRAINT FK_Regiony_Kraje;");
            // Both foreign keys that reference Kraje are dropped before its primary key, which SQL
            // Server requires.
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Kraje DROP CONSTRAINT PK_Kraje;");

            // As with regions, a row holding an ID another country is about to take is deleted.
            // Regions, addresses and Rejestracja rows that referenced it keep that ID and so end
            // up attached to the renamed country.
            var invalidEntitiesToRemove = GetInvalidEntitiesIdsToRemove(ref oldIdVsNewIdCountries);
            if (invalidEntitiesToRemove.Any())
            {
                var invalidEntitiesNewIds = string.Join(",", invalidEntitiesToRemove);
                var deletedOldEntitiesCmdString = string.Format(deleteSql, invalidEntitiesNewIds);
                _dataAccess.DbORM.ExecuteNonQuery(deletedOldEntitiesCmdString);
            }

            var getCountryWithinTasksSql = string.Format(customerHelperJsv, _countriesModules[0], _countriesModules[1]);
            UpdateTasksWithEntitiesIds(oldIdVsNewIdCountries, _countryFieldName, getCountryWithinTasksSql);

            foreach (var idPair in oldIdVsNewIdCountries)
            {
                var cmdString = string.Format(updateCountryIdSql, idPair.Value, idPair.Key);
                _dataAccess.DbORM.ExecuteNonQuery(cmdString);

                cmdString = string.Format(updateRegionCountrySql, idPair.Value, idPair.Key);
                _dataAccess.DbORM.ExecuteNonQuery(cmdString);

                cmdString = string.Format(updateAdresCountrySql, idPair.Value, idPair.Key);
                _dataAccess.DbORM.ExecuteNonQuery(cmdString);

                cmdString = string.Format(updateCompanySql, idPair.Value, idPair.Key);
                _dataAccess.DbORM.ExecuteNonQuery(cmdString);

                cmdString = string.Format(updateCompanyDeliverySql, idPair.Value, idPair.Key);
                _dataAccess.DbORM.ExecuteNonQuery(cmdString);

                cmdString = string.Format(updateTranslations, idPair.Value, idPair.Key);
                _dataAccess.DbORM.ExecuteNonQuery(cmdString);
            }

            // dodajemy constrainty w definicji tabeli
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Kraje ADD CONSTRAINT PK_Kraje PRIMARY KEY (Id);");
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Adres ADD CONSTRAINT FK_Adresy_Kraje FOREIGN KEY (KrajId) REFERENCES Kraje(Id);");
            // This is restored after the Region.KrajId updates, so every region must by now point
            // at an existing country.
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Region ADD CONSTRAINT FK_Regiony_Kraje FOREIGN KEY (KrajId) REFERENCES Kraje(Id);");
           
            return oldIdVsNewIdCountries;
        }

        /// <summary>
        /// Collects each new ID that differs from its own old ID but is also the old ID of some
        /// entry, meaning an existing row holds an ID another row is to take. These IDs are
        /// returned for deletion, and their entries leave the map, so such a row is deleted rather
        /// than renumbered. An entry whose ID stays the same never causes a removal by itself.
        /// </summary>
        private HashSet<long> GetInvalidEntitiesIdsToRemove(ref Dictionary<long, long> oldIdVsNewId)
        {
            var invalidEntitiesToRemove = new HashSet<long>();
            foreach (var listItem in oldIdVsNewId)
            {
                var oldCountryId = listItem.Key;
                var newCountryId = listItem.Value;

                if (oldCountryId != newCountryId && oldIdVsNewId.Keys.Contains(newCountryId))
                {
                    invalidEntitiesToRemove.Add(newCountryId);
                }
            }
            if (invalidEntitiesToRemove.Any())
            {
                // A new dictionary is assigned here, which is why the parameter is ref: the caller
                // must see the filtered map.
                oldIdVsNewId = oldIdVsNewId.Where(x => !invalidEntitiesToRemove.Contains(x.Key)).ToDictionary(x => x.Key, x => x.Value);
            }

            return invalidEntitiesToRemove;
        }

        /// <summary>
        /// Loads tasks with sql. For each task whose parameters hold fieldName as a JSV array of
        /// IDs containing an old ID, it replaces those IDs and writes the whole parameter
        /// dictionary back. Example: Panstwa [3, -5, 7] with the map {-5 → 10} becomes [3, 7, 10],
        /// with unchanged IDs kept in order and changed ones appended in their original order.
        /// </summary>
        private void UpdateTasksWithEntitiesIds(Dictionary<long,long> oldIdVsNewId, string fieldName, string sql)
        {
            var updateCountriesWitinTaskFormat = "Update TOP(1) Zadanie SET ParametryDynamiczne = @dynamicData WHERE Id = @id";
            var jsvObjects = _dataAccess.DbORM.SqlList<JSVObjHelper>(sql);

            foreach (var jsvObject in jsvObjects)
            {
                // Tasks without parameters, or without this field, are left untouched.
                if (jsvObject.DynamicDataJSV == null ||
                    !jsvObject.DynamicDataJSV.Any() ||
                    !jsvObject.DynamicDataJSV.TryGetValue(fieldName, out object value))
                {
                    continue;
                }

                // The stored value is parsed as a long array, and a value that parses to null is
                // skipped.
                var countryIds = DeserializeFromJsv<long[]>(value);
                if (countryIds == null)
                {
                    continue;
                }

                if (countryIds.Any(x => oldIdVsNewId.ContainsKey(x)))
                {
                    if (countryIds.Intersect(oldIdVsNewId.Keys).Any())
                    {
                        var newCountryIds = countryIds.Where(x => !oldIdVsNewId.ContainsKey(x)).ToList(); // odfiltruj te, ktore nie zmieniły id
                        var changedIds = countryIds.Where(x => oldIdVsNewId.ContainsKey(x));
                        foreach (var id in changedIds)
                        {
                            newCountryIds.Add(oldIdVsNewId[id]); // dodaj je pod zmienione id
                        }

                        var newTmpCountries = SerializeToJsv(newCountryIds.ToArray());
                        jsvObject.DynamicDataJSV[fieldName] = newTmpCountries;
                        var objString = SerializeToJsv(jsvObject.DynamicDataJSV);

                        // The row is updated by Id with parameters, so the serialized dictionary
                        // never becomes part of the SQL text.
                        _dataAccess.DbORM.ExecuteNonQuery(updateCountriesWitinTaskFormat, new { dynamicData = objString, id = jsvObject.Id });
                    }
                }
            }
        }

        /// <summary>
        /// Converts the value to text with ToString and parses that text as JSV into T.
        /// </summary>
        private T DeserializeFromJsv<T>(object serializedObj)
        {
            var jsv = new ServiceStack.Text.Jsv.JsvSerializer<T>();
            var deserializedObj = jsv.DeserializeFromString(serializedObj.ToString());
            return deserializedObj;
        }

        /// <summary>
        /// Produces ServiceStack JSV text, the same format DeserializeFromJsv parses.
        /// </summary>
        private string SerializeToJsv<T>(T deserializedObj)
        {
            var jsv = new ServiceStack.Text.Jsv.JsvSerializer<T>();
            var serializedObj = jsv.SerializeToString(deserializedObj);
            return serializedObj;
        }

        #endregion

        #region Metody i klasy pomocnicze
        /// <summary>
        /// Row shape for the Zadanie queries: Id selects the row to rewrite, and DynamicDataJSV is
        /// the parameter dictionary as read by the ORM, keyed by condition field name.
        /// </summary>
        private class JSVObjHelper
        {
            public long Id { get; set; }
            public string JSVValue { get; set; }
            // deserializeded json as dictionary
            public Dictionary<string,object> DynamicDataJSV { get; set; }
        }

        /// <summary>
        /// Flags for one ERP. The GenerateId flags choose between all rows and only negative-ID
        /// rows, and the UseNameOnly and UseSymbolOnly flags blank the other country field before
        /// ID generation.
        /// </summary>
        private class ErpIdGenerationConfig
        {
            public readonly bool GenerateIdForSyncCountry, GenerateIdForSyncRegion;
            public readonly bool UseNameOnlyForSyncCountry, UseSymbolOnlyForSyncCountry;

            public ErpIdGenerationConfig(
                bool generateIdForSyncCountry, 
                bool generateIdForSyncRegion,
                bool useNameOnlyForSyncCountry = false,
                bool useSymbolOnlyForSyncCountry = false)
            {
                GenerateIdForSyncCountry = generateIdForSyncCountry;
                GenerateIdForSyncRegion = generateIdForSyncRegion;
                UseNameOnlyForSyncCountry = useNameOnlyForSyncCountry;
                UseSymbolOnlyForSyncCountry = useSymbolOnlyForSyncCountry;
            }
        }
        #endregion
    }
}
