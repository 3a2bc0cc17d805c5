/*
 * An update script that renumbers Region and Kraje (country) ids according to the ERP named in the
 * system_erp setting, then rewrites every stored reference to them. Uruchom picks an
 * ErpIdGenerationConfig and, inside one transaction, renumbers regions, then countries, then
 * rewrites the JSV addresses in Zamowienie using both old-to-new maps. Each renumbering first
 * drops the key constraints. It then rewrites the id lists in Zadanie.ParametryDynamiczne, updates
 * the rows one id at a time and recreates the constraints. A negative id is passed to the id
 * generator as TypeOfValue.New and any other id as TypeOfValue.Default.
 */
using System;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.RozszerzeniaKlas;
using EvroTec.Hurt.Model.Dependency;
using EvroTec.Hurt.Model.Enums;
using ServiceStack.OrmLite;
using System.Data;
using EvroTec.Hurt.Model.Interfaces.Sync;
using EvroTec.Hurt.Model.Zamowienie;
using ServiceStack.Text.Jsv;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s57_009 : ISkryptAktualizujacy
    {
        #region Private filds

        private readonly IDaneDostep _dataAccess = Resolver.Resolve<IDaneDostep>();
        private readonly IRegionProvider _regionProvider = Resolver.Resolve<IRegionProvider>();
        private readonly IGenerateIdProvider _idGenerator = Resolver.Resolve<IGenerateIdProvider>();


        /// <summary>
        /// Maps each ERP to (renumber all countries, renumber all regions, name only, symbol only).
        /// For example, EvrotecAPI (true, false) renumbers every country but only negative-id
        /// regions. An ERP missing from this map makes Uruchom return without changes.
        /// </summary>
        private Dictionary<ERPProviderzy, ErpIdGenerationConfig> erpVsGenerateSynchronizedObjIdCountryVsRegion = new Dictionary<ERPProviderzy, ErpIdGenerationConfig>
        {
            { ERPProviderzy.WSMWAPI, new ErpIdGenerationConfig(true, true) },
            { ERPProviderzy.Demo, new ErpIdGenerationConfig(false, false) },
            { ERPProviderzy.Soneta, new ErpIdGenerationConfig(false, false) },
            { ERPProviderzy.InsERT, new ErpIdGenerationConfig(false, false) },
            { ERPProviderzy.EvrotecAPI, new ErpIdGenerationConfig(true, false) },
            { ERPProviderzy.MicrosIntegration, new ErpIdGenerationConfig(true, true) },
            { ERPProviderzy.MicrosSolution, new ErpIdGenerationConfig(true, true, true) },
            { ERPProviderzy.Optivo, new ErpIdGenerationConfig(true, true) },
            { ERPProviderzy.Comarch, new ErpIdGenerationConfig(false, false) },
            { ERPProviderzy.ServiceMagicWSMW, new ErpIdGenerationConfig(false, false) },
            { ERPProviderzy.WfMag, new ErpIdGenerationConfig(false, false) },
            { ERPProviderzy.Standard, new ErpIdGenerationConfig(false, false) },
            { ERPProviderzy.ConnectOpenERP, new ErpIdGenerationConfig(false, false) },
            { ERPProviderzy.Enova, new ErpIdGenerationConfig(false, false) },
            { ERPProviderzy.SYMFONIA, new ErpIdGenerationConfig(true, true) },
            { ERPProviderzy.ERPXT, new ErpIdGenerationConfig(true, true, false, false) },
            { ERPProviderzy.Rewis, new ErpIdGenerationConfig(false, false) },
            { ERPProviderzy.NaviSionWebApi, new ErpIdGenerationConfig(false, false) },
            { ERPProviderzy.ARTYKOLASoftware, new ErpIdGenerationConfig(true, true) },
            { ERPProviderzy.eRoll, new ErpIdGenerationConfig(false, false) }
        };

        /// <summary>
        ///  Pole JSV: Country's Ids
        /// </summary>
        private readonly string _countryFieldName = "Panstwa";
        /// <summary>
        /// Pole JSV: Region's Ids
        /// </summary>
        private readonly string _regionFieldName = "Regiony";

        /// <summary>
        /// Matched verbatim against Zadanie.TypWlasciwy, so the stored value must include these
        /// surrounding double quotes. Tasks of these types keep country ids under the "Panstwa"
        /// field.
        /// </summary>
        private string[] _countriesModules = new string[] {
            "\"EvroTec.Hurt.WarunkiKoszyka.KrajKlienta, EvroTec.Hurt.WarunkiKoszyka\"",
            "\"EvroTec.Hurt.WarunkiKoszyka.KrajZgodnyZLista, EvroTec.Hurt.WarunkiKoszyka\""
        };

        /// <summary>
        /// Only the first entry is used, in UpdateRegionsIds; those tasks keep region ids under
        /// "Regiony".
        /// </summary>
        private string[] _regionsModules = new string[] {
            "\"EvroTec.Hurt.WarunkiKoszyka.RegionKlienta, EvroTec.Hurt.WarunkiKoszyka\"",
        };

        #endregion

        public void Uruchom(IQueryWrapper dbContext)
        {
            // A null or empty setting ends the script with no changes.
            string synchronizedErpName = _dataAccess.PobierzWgSqlSkalar<string>($@"select wartosc from Ustawienie where id='system_erp'");

            if (string.IsNullOrEmpty(synchronizedErpName))
                return;

            // A name that is not an ERPProviderzy member also ends the script silently;
            // Enum.TryParse also accepts a numeric string here.
            if (Enum.TryParse(synchronizedErpName, out ERPProviderzy erpProviderzy))
            {
                if (!erpVsGenerateSynchronizedObjIdCountryVsRegion.TryGetValue(erpProviderzy, out var idGenerationConfig))
                    return;

                // The address rewrite needs both the region map and the country map, so it runs
                // last.
                using (IDbTransaction transaction = _dataAccess.DbORM.OpenTransaction())
                {
                    var oldIdVsNewIdRegion = UpdateRegionsIds(idGenerationConfig.GenerateIdForSyncRegion);
                    var oldIdVsNewIdCountry = UpdateCountriesIds(idGenerationConfig);
                    UpdateOrderAddressWithNewData(oldIdVsNewIdRegion, oldIdVsNewIdCountry);
                    transaction.Commit();
                }
            }
        }

        private Dictionary<long, long> UpdateRegionsIds(bool updateSynchronized)
        {
            // Without full renumbering, only regions with negative ids get new ids.
            var regions = updateSynchronized
                ? _regionProvider.GetAll()
                : _regionProvider.GetAll().Where(x => x.Id < 0).ToArray();

            if (!regions.Any())
                return new Dictionary<long, long>();

            var oldIdVsNewIdRegion = new Dictionary<long, long>();

            foreach (var region in regions)
            {
                var typeOfValue = region.Id < 0 ? TypeOfValue.New : TypeOfValue.Default;
                // Keyed by old id; the generated id becomes the value used in every later UPDATE.
                oldIdVsNewIdRegion[region.Id] = _idGenerator.GenerateId(region, typeOfValue);
            }

            string updateRegionQuery = "UPDATE Region SET ID = {0} where ID = {1}";
            string updateAddressQuery = "UPDATE Adres SET RegionId = {0} where RegionId = {1}";

            string sql = @"SELECT Id, Type = TypWlasciwy, DynamicDataJSV  = ParametryDynamiczne  FROM Zadanie where TypWlasciwy = '{0}'";

            // Constraints are dropped so Region.Id and Adres.RegionId can be changed by separate
            // statements without a key violation in between.
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Adres DROP CONSTRAINT FK_Adresy_Regiony;");
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Region DROP CONSTRAINT PK_Regiony;");

            // Wrapped in quotes by the template, giving TypWlasciwy = '"…RegionKlienta, …"'.
            string preparedSql = string.Format(sql, _regionsModules[0]);

            // Task parameters are rewritten before the region rows themselves.
            UpdateTasksWithEntitiesIds(oldIdVsNewIdRegion, _regionFieldName, preparedSql);

            foreach (var oldIdVsNewId in oldIdVsNewIdRegion)
            {
                // The region row and all addresses pointing at it move to the new id together, one
                // pair of statements per mapped id.
                var preparedRegionQuery = string.Format(updateRegionQuery, oldIdVsNewId.Value, oldIdVsNewId.Key);
                _dataAccess.DbORM.ExecuteNonQuery(preparedRegionQuery);
                var preparedAddrQuery = string.Format(updateAddressQuery, oldIdVsNewId.Value, oldIdVsNewId.Key);
                _dataAccess.DbORM.ExecuteNonQuery(preparedAddrQuery);
            }

            // The primary key is restored before the foreign key, which references it; a
            // duplicated new Id makes this statement fail.
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Region ADD CONSTRAINT PK_Regiony PRIMARY KEY (Id);");
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Adres ADD CONSTRAINT FK_Adresy_Regiony FOREIGN KEY (RegionId) REFERENCES Region(Id);");
            return oldIdVsNewIdRegion;
        }

        private Dictionary<long, long> UpdateCountriesIds(ErpIdGenerationConfig idGenerationConfig)
        {
            // Column aliases map Nazwa onto CountryDto.Name. When full renumbering is off, only
            // countries with negative ids are selected.
            var sqlQuery = idGenerationConfig.GenerateIdForSyncCountry ? "SELECT Id, Name = Nazwa, Symbol from Kraje" : "SELECT Id, Name = Nazwa, Symbol from Kraje where Id < 0";

            List<CountryDto> countries = _dataAccess.DbORM.SqlList<CountryDto>(sqlQuery);

            if (!countries.Any())
                return new Dictionary<long, long>();

            var oldIdVsNewIdCounties = new Dictionary<long, long>();

            foreach (var krajDto in countries)
            {
                var typeOfValue = krajDto.Id < 0 ? TypeOfValue.New : TypeOfValue.Default;
                // The blanking happens only on the in-memory DTO passed to the generator, so the
                // generator sees just the name or just the symbol. Only ids are written back.
                if (idGenerationConfig.UseNameOnlyForSyncCountry)
                {
                    krajDto.Symbol = string.Empty;
                }

                if (idGenerationConfig.UseSymbolOnlyForSyncCountry)
                {
                    krajDto.Name = string.Empty;
                }

                oldIdVsNewIdCounties[krajDto.Id] = _idGenerator.GenerateId(krajDto, typeOfValue);
            }

            string updateCountryQuery = "UPDATE Kraje SET ID = {0} where ID = {1}";
            string updateRegionQuery = "UPDATE Region SET KrajId = {0} where KrajId = {1}";
            string updateAddressQuery = "UPDATE Adres SET KrajId = {0} where KrajId = {1}";
            // Rejestracja stores the country id as text, hence the quoted values.
            string updateRegistrationQuery = "UPDATE Rejestracja SET Panstwo = '{0}' where Panstwo = '{1}'";
            string updateShippingQuery = "UPDATE Rejestracja SET WysylkaPanstwo = '{0}' where WysylkaPanstwo = '{1}'";
            // Country-name translations are keyed by object id, so they are moved to the new id as
            // well.
            string updateTranslationsForCountryQuery = "UPDATE TranslationsObjectsLong SET ObiektId = {0} WHERE ObiektId = {1} AND Typ = 'CountryDb' AND Pole = 'Nazwa'";
            string sql = @"SELECT Id, Type = TypWlasciwy, DynamicDataJSV  = ParametryDynamiczne  FROM Zadanie where TypWlasciwy in ('{0}','{1}')";

            // Both foreign keys referencing Kraje are dropped before its primary key can be
            // dropped.
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Adres DROP CONSTRAINT FK_Adresy_Kraje;");
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Region DROP CONSTRAINT FK_Regiony_Kraje;");
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Kraje DROP CONSTRAINT PK_Kraje;");

            // One query covers both country-related task types.
            string preparedSql = string.Format(sql, _countriesModules[0], _countriesModules[1]);

            UpdateTasksWithEntitiesIds(oldIdVsNewIdCounties, _countryFieldName, preparedSql);

            // For each country, the Kraje row is moved first, then every table referencing it:
            // Region, Adres, Rejestracja (two columns) and translations.
            foreach (var oldIdVsNewId in oldIdVsNewIdCounties)
            {
                string preparedQuery = string.Format(updateCountryQuery, oldIdVsNewId.Value, oldIdVsNewId.Key);
                _dataAccess.DbORM.ExecuteNonQuery(preparedQuery);

                preparedQuery = string.Format(updateRegionQuery, oldIdVsNewId.Value, oldIdVsNewId.Key);
                _dataAccess.DbORM.ExecuteNonQuery(preparedQuery);

                preparedQuery = string.Format(updateAddressQuery, oldIdVsNewId.Value, oldIdVsNewId.Key);
                _dataAccess.DbORM.ExecuteNonQuery(preparedQuery);

                preparedQuery = string.Format(updateRegistrationQuery, oldIdVsNewId.Value, oldIdVsNewId.Key);
                _dataAccess.DbORM.ExecuteNonQuery(preparedQuery);

                preparedQuery = string.Format(updateShippingQuery, oldIdVsNewId.Value, oldIdVsNewId.Key);
                _dataAccess.DbORM.ExecuteNonQuery(preparedQuery);

                preparedQuery = string.Format(updateTranslationsForCountryQuery, oldIdVsNewId.Value, oldIdVsNewId.Key);
                _dataAccess.DbORM.ExecuteNonQuery(preparedQuery);
            }

            // The primary key is recreated first because both foreign keys below reference
            // Kraje(Id).
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Kraje ADD CONSTRAINT PK_Kraje PRIMARY KEY (Id);");
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Adres ADD CONSTRAINT FK_Adresy_Kraje FOREIGN KEY (KrajId) REFERENCES Kraje(Id);");
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Region ADD CONSTRAINT FK_Regiony_Kraje FOREIGN KEY (KrajId) REFERENCES Kraje(Id);");

            return oldIdVsNewIdCounties;
        }

        /// <summary>
        /// Rewrites the id array stored under fieldName in each task's dynamic parameters,
        /// replacing old ids with new ones from oldIdVsNewId.
        /// </summary>
        private void UpdateTasksWithEntitiesIds(Dictionary<long, long> oldIdVsNewId, string fieldName, string sql)
        {
            // Parameterised update; TOP(1) limits it to the single row with that Id.
            string updateQueryTemplate = "Update TOP(1) Zadanie SET ParametryDynamiczne = @value WHERE Id = @id";

            List<JSVObjHelper> tasks = _dataAccess.DbORM.SqlList<JSVObjHelper>(sql);

            foreach (var task in tasks)
            {
                // Tasks with no parameters, or without this field, are left untouched.
                if (task.DynamicDataJSV == null || !task.DynamicDataJSV.Any())
                    continue;

                if (!task.DynamicDataJSV.TryGetValue(fieldName, out var fieldVal))
                    continue;

                // The field value is converted to a string and parsed as a JSV long array.
                var ids = DeserializeFromJsv<long[]>(fieldVal);

                // True only for a non-null array with no id >= 0, meaning every id is negative, or
                // the array is empty.
                var hasOnly1000IdsArr = ids != null && !ids.Any(x => x >= 0);

                // Only arrays made entirely of negative ids that share at least one id with the
                // map are rewritten.
                if (!hasOnly1000IdsArr ||
                    !oldIdVsNewId.Keys.Intersect(ids).Any())
                {
                    //Nothing to do
                    continue;
                }

                List<long> idsForUpdate = ids.Where(existingId => existingId >= 0).ToList();

                // Example: with ids [-3, -8] and map {-3: 101, -8: 102}, the result is [101, 102].
                // A negative id absent from the map throws KeyNotFoundException at the indexer
                // below.
                var oldIdsToReplaceWithNewWonder = ids.Where(oldIdFromSource => oldIdFromSource < 0);

                foreach (var toReplaceOldId in oldIdsToReplaceWithNewWonder)
                {
                    idsForUpdate.Add(oldIdVsNewId[toReplaceOldId]);
                }

                var serializedArray = SerializeToJsv(idsForUpdate.ToArray());

                task.DynamicDataJSV[fieldName] = serializedArray;

                // The whole parameter dictionary is re-serialised as JSV and stored back into
                // ParametryDynamiczne.
                string countriesFieldJson = SerializeToJsv(task.DynamicDataJSV);

                _dataAccess.DbORM.ExecuteNonQuery(updateQueryTemplate, new { value = countriesFieldJson, id = task.Id });
            }
        }

        /// <summary>
        /// Walks every order with a non-null Adres and remaps the region and country ids inside its
        /// JSV-serialised address.
        /// </summary>
        public void UpdateOrderAddressWithNewData(Dictionary<long, long> oldIdVsNewIdRegion,
            Dictionary<long, long> oldIdVsNewIdCountry)
        {
            // Ordered by Id with OFFSET paging. The updates only change Adres contents, never
            // whether it is null, so rows keep their positions between pages.
            string paginatedQuery = @"SELECT ID, JSVValue = Adres FROM Zamowienie where Adres IS NOT NULL order by Id OFFSET {0} rows FETCH NEXT {1} rows only";

            string updateQueryTemplate = @"Update Zamowienie SET Adres = @adres where Id = @id";

            int startIdx = 0;
            // Page size: 100 orders per query.
            int count = 100;

            List<JSVObjHelper> orders = new List<JSVObjHelper>();

            //Use paginatation to avoid bigger amount of data and potential OutOfMemoryException
            do
            {
                var prepQuery = string.Format(paginatedQuery, startIdx, count);

                orders = _dataAccess.DbORM.SqlList<JSVObjHelper>(prepQuery);

                if (!orders.Any())
                    break;

                Dictionary<long, string> updateInfo = new Dictionary<long, string>();

                foreach (var order in orders)
                {
                    // An empty string is skipped because it is not null in SQL but holds no
                    // address to parse.
                    if (string.IsNullOrEmpty(order.JSVValue))
                        continue;

                    var hasUpdate = false;

                    var adres = DeserializeFromJsv<AdresTmp>(order.JSVValue);

                    // The address's own RegionId and its nested Region object are checked
                    // separately; either can carry the old id.
                    if (adres.RegionId != null && oldIdVsNewIdRegion.TryGetValue(adres.RegionId.Value, out var newRegionId))
                    {
                        adres.RegionId = newRegionId;
                        hasUpdate = true;
                    }

                    if (adres.Region != null && oldIdVsNewIdRegion.TryGetValue(adres.Region.Id, out var newRegionId2))
                    {
                        adres.Region.Id = newRegionId2;

                        // The nested region's KrajId is remapped only when that region's Id was
                        // itself in the region map.
                        if (oldIdVsNewIdCountry.TryGetValue(adres.Region.KrajId, out var newCountryIdForRegion))
                        {
                            adres.Region.KrajId = newCountryIdForRegion;
                        }

                        hasUpdate = true;
                    }

                    if (adres.KrajId != null && oldIdVsNewIdCountry.TryGetValue(adres.KrajId.Value, out var newCountryId))
                    {
                        adres.KrajId = newCountryId;
                        hasUpdate = true;
                    }

                    // The nested Kraj object is checked independently of KrajId.
                    if (adres.Kraj != null && oldIdVsNewIdCountry.TryGetValue(adres.Kraj.Id, out var newCountryId2))
                    {
                        adres.Kraj.Id = newCountryId2;
                        hasUpdate = true;
                    }

                    if (hasUpdate)
                    {
                        var newVal = SerializeToJsv(adres);
                        // Changes are collected for the whole page and written after the scan.
                        updateInfo.Add(order.Id, newVal);
                    }
                }

                if (updateInfo.Any())
                {
                    foreach (var update in updateInfo)
                    {
                        _dataAccess.DbORM.ExecuteNonQuery(updateQueryTemplate, new { adres = update.Value, id = update.Key });
                    }
                }

                // Advances by one page. The loop stops at the first empty page through the break;
                // the while condition repeats that check.
                startIdx += count;
            } while (orders.Any());
        }

        /// <summary>
        /// Any object is accepted; its ToString() text is parsed with ServiceStack's JSV format.
        /// </summary>
        private T DeserializeFromJsv<T>(object serializedObj)
        {
            var jsv = new JsvSerializer<T>();
            return jsv.DeserializeFromString(serializedObj.ToString());
        }

        private string SerializeToJsv<T>(T deserializedObj)
        {
            var jsv = new JsvSerializer<T>();
            return jsv.SerializeToString(deserializedObj);
        }

        /// <summary>
        /// Per-ERP renumbering rules: whether all countries or all regions get new ids (otherwise
        /// only negative ids do), and whether country ids are generated from the name alone or the
        /// symbol alone.
        /// </summary>
        private class ErpIdGenerationConfig
        {
            public readonly bool GenerateIdForSyncCountry;
            public readonly bool GenerateIdForSyncRegion;
            public readonly bool UseNameOnlyForSyncCountry;
            public readonly bool UseSymbolOnlyForSyncCountry;

            public ErpIdGenerationConfig(bool generateIdForSyncCountry, bool generateIdForSyncRegion,
                bool useNameOnlyForSyncCountry = false, bool useSymbolOnlyForSyncCountry = false)
            {
                GenerateIdForSyncCountry = generateIdForSyncCountry;
                GenerateIdForSyncRegion = generateIdForSyncRegion;
                UseNameOnlyForSyncCountry = useNameOnlyForSyncCountry;
                UseSymbolOnlyForSyncCountry = useSymbolOnlyForSyncCountry;
            }
        }

        /// <summary>
        /// Row shape for SqlList: Zadanie queries fill Id and DynamicDataJSV through column
        /// aliases, and Zamowienie queries fill Id and JSVValue.
        /// </summary>
        private class JSVObjHelper
        {
            public long Id { get; set; }
            public string JSVValue { get; set; }

            public Dictionary<string, object> DynamicDataJSV { get; set; }
        }
    }
}
