/*
 * Reassigns region Ids for the configured ERP system and carries the new Ids into the places that
 * store them. Uruchom reads the ERP name from Ustawienie and looks up whether that ERP regenerates
 * every region Id or only negative ones. It then passes the chosen regions to UpdateRegionsIds
 * inside an ORM transaction. UpdateRegionsIds asks the Id generator for each region's final Id and
 * rewrites the region list in matching Zadanie parameters through UpdateTasksWithEntitiesIds. It
 * then updates the Region and Adres rows, dropping the keys between them for that time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces.Sync;
using EvroTec.Hurt.Model48.Dependency;
using ServiceStack.Text.Jsv;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s58_014 : BLL.Interfejsy.ISkryptAktualizujacy
    {
        public void Uruchom(IQueryWrapper dbContext)
        {
            // The 'system_erp' setting row holds the ERP name as text; a missing or empty value
            // ends the script with no changes.
            var erpType = _dataAccess.PobierzWgSqlSkalar<string>("select wartosc from Ustawienie where id='system_erp'");
            if (string.IsNullOrEmpty(erpType))
            {
                return;
            }

            // The name must match an ERPProviderzy member exactly, since this overload is
            // case-sensitive; a name that does not parse is skipped without error.
            if (Enum.TryParse(erpType, out ERPProviderzy erpProvider))
            {
                // An ERP that is absent from the map leaves all regions untouched.
                if (!erpVsGenerateIdForSyncRegion.TryGetValue(erpProvider, out bool generateIdForSync))
                {
                    return;
                }

                using (var transaction = _dataAccess.DbORM.OpenTransaction())
                {
                    // A true flag sends every region to the generator; false sends only regions
                    // with a negative Id, e.g. regions -4 and 12 yield just -4.
                    var regionsToUpdate = generateIdForSync ? _regionProvider.GetAll() : _regionProvider.GetAll().Where(x => x.Id < 0).ToArray();
                    UpdateRegionsIds(regionsToUpdate);
                    transaction.Commit();
                }
            }
        }

        private void UpdateRegionsIds(RegionDto[] regions)
        {
            if (!regions.Any())
            {
                return;
            }

            // Every region gets an entry, even when its Id does not change, so the task rewrite
            // below also sees the unchanged pairs.
            var prepIdVsFinalId = new Dictionary<long, long>();
            var recordsToUpdateExists = false;
            foreach (var region in regions)
            {
                // Negative Ids are generated with TypeOfValue.Plus, all other Ids with
                // TypeOfValue.Main.
                var typeOfValue = region.Id < 0 ? TypeOfValue.Plus : TypeOfValue.Main;
                var newId = _idGenerator.GenerateId(region, typeOfValue);
                prepIdVsFinalId[region.Id] = newId;
                if (newId != region.Id)
                {
                    recordsToUpdateExists = true;
                }
            }

            // If each generated Id equals its old one, nothing is written: no task parameters, no
            // key drops, no updates.
            if (!recordsToUpdateExists)
            {
                return;
            }

            var updateRegionIdQuery = "UPDATE Region SET ID = {0} where ID = {1}";
            var updateAddresessRegionsQuery = "UPDATE Adres SET RegionId = {0} where RegionId = {1}";
            // The foreign key goes first because SQL Server refuses to drop a primary key that a
            // foreign key still references. With both removed, Region.Id can change while Adres
            // rows still hold the old value.
            _dataAccess.DbORM.ExecuteNonQuery($"ALTER TABLE Adres DROP CONSTRAINT FK_Adresy_Regiony;");
            _dataAccess.DbORM.ExecuteNonQuery($"ALTER TABLE Region DROP CONSTRAINT PK_Regiony;");

            // Only tasks whose TypWlasciwy equals the first module name, including its embedded
            // double quotes, are loaded. The column aliases let the rows bind to JSVObjHelper
            // properties by name.
            var fetchTasksQuery = $"SELECT Id, Type = TypWlasciwy, DynamicDataJSV  = ParametryDynamiczne  FROM Zadanie where TypWlasciwy = '{_regionsModules[0]}'";
            UpdateTasksWithEntitiesIds(prepIdVsFinalId, _regionFieldName, fetchTasksQuery);
            // For each changed pair, the region row is updated first and then every address that
            // points at its old Id, so the two tables stay in step.
            foreach (var prepIdId in prepIdVsFinalId)
            {
                if (prepIdId.Key != prepIdId.Value)
                {
                    var updateCountryIdSql = string.Format(updateRegionIdQuery, prepIdId.Value, prepIdId.Key);
                    _dataAccess.DbORM.ExecuteNonQuery(updateCountryIdSql);
                    var updateAddressCountryIdSql = string.Format(updateAddresessRegionsQuery, prepIdId.Value, prepIdId.Key);
                    _dataAccess.DbORM.ExecuteNonQuery(updateAddressCountryIdSql);
                }
            }

            // The primary key is restored first because the foreign key must reference an existing
            // key on Region(Id).
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Region ADD CONSTRAINT PK_Regiony PRIMARY KEY (Id);");
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Adres ADD CONSTRAINT FK_Adresy_Regiony FOREIGN KEY (RegionId) REFERENCES Region(Id);");
        }

        /// <summary>
        /// Rewrites the Id list stored under fieldName in each task's dynamic parameters. Mapped
        /// Ids are replaced and appended after the unmapped ones, e.g. map {-3 to 100, 5 to 5}
        /// turns list [7, -3, 5] into [7, 100, 5]. A task is skipped if it has no parameters, lacks
        /// the key, has a list that deserializes to null, or holds no mapped Id. TOP(1) limits each
        /// write to one row.
        /// </summary>
        private void UpdateTasksWithEntitiesIds(Dictionary<long, long> oldIdVsNewId, string fieldName, string sql)
        {
            var sqlUpdate = "Update TOP(1) Zadanie SET ParametryDynamiczne = @dynamicData WHERE Id = @id";
            var tasksWithEntity = _dataAccess.DbORM.SqlList<JSVObjHelper>(sql);
            foreach (var textTask in tasksWithEntity)
            {
                if (textTask.DynamicDataJSV == null || !textTask.DynamicDataJSV.Any() || !textTask.DynamicDataJSV.TryGetValue(fieldName, out object fieldsToSyncObj))
                {
                    continue;
                }

                var fieldsToSync = this.DeserializeFromJsv<long[]>(fieldsToSyncObj);
                if (fieldsToSync == null)
                {
                    continue;
                }

                if (oldIdVsNewId.Keys.Intersect(fieldsToSync).Any())
                { 
                    var newEntitiesIds = fieldsToSync.Where(x => !oldIdVsNewId.ContainsKey(x)).ToList();
                    foreach (var prepEntityId in fieldsToSync.Where(x => oldIdVsNewId.ContainsKey(x)))
                    {
                        newEntitiesIds.Add(oldIdVsNewId[prepEntityId]);
                    }

                    var updatedString = this.SerializeToJsv(newEntitiesIds.ToArray());
                    textTask.DynamicDataJSV[fieldName] = updatedString;
                    var updatedDynamicData = this.SerializeToJsv(textTask.DynamicDataJSV);
                    _dataAccess.DbORM.ExecuteNonQuery(sqlUpdate, new { dynamicData = updatedDynamicData, id = textTask.Id });
                }
            }
        }

        /// <summary>
        /// The value is converted with ToString before JSV deserialization, so a null argument
        /// cannot be passed.
        /// </summary>
        private T DeserializeFromJsv<T>(object serializedObj)
        {
            var serializer = new JsvSerializer<T>();
            return serializer.DeserializeFromString(serializedObj.ToString());
        }

        private string SerializeToJsv<T>(T deserializedObj)
        {
            var serializer = new JsvSerializer<T>();
            return serializer.SerializeToString(deserializedObj);
        }

        private readonly IDaneDostep _dataAccess = Resolver.Resolve<IDaneDostep>();
        private readonly IRegionProvider _regionProvider = Resolver.Resolve<IRegionProvider>();
        private readonly IGenerateIdProvider _idGenerator = Resolver.Resolve<IGenerateIdProvider>();

        /// <summary>
        /// For each ERP, records whether all region Ids are regenerated (true) or only negative
        /// ones (false).
        /// </summary>
        private Dictionary<ERPProviderzy, bool> erpVsGenerateIdForSyncRegion = new Dictionary<ERPProviderzy, bool>()
        {
            {
                ERPProviderzy.gratyfikant, true
            },
            {
                ERPProviderzy.insERT, false
            },
            {
                ERPProviderzy.insERTNexo, false
            },
            {
                ERPProviderzy.subiekt2010, false
            },
            {
                ERPProviderzy.naTemat, true
            },
            {
                ERPProviderzy.fakturowni, true
            },
            {
                ERPProviderzy.wFirmieNET, true
            },
            {
                ERPProviderzy.rewilo, false
            },
            {
                ERPProviderzy.inside, false
            },
            {
                ERPProviderzy.donKasiorro, false
            },
            {
                ERPProviderzy.subiektGT, true
            },
            {
                ERPProviderzy.subiektSerial, false
            },
            {
                ERPProviderzy.kantorsoft, false
            },
            {
                ERPProviderzy.fireBird, true
            },
            {
                ERPProviderzy.reflect, false
            }
        };
        private readonly string _regionFieldName = "Regiony";
        private string[] _regionsModules = new[] { "\"EvroTec.Hurt.WarunkiKoszyka.RegionKlienta, EvroTec.Hurt.WarunkiKoszyka\"" };

        /// <summary>
        /// Row shape for the task query; Id and DynamicDataJSV receive the selected columns by
        /// matching name.
        /// </summary>
        private class JSVObjHelper
        {
            public long Id { get; set; }
            public string JSVValue { get; set; }
            public Dictionary<string, object> DynamicDataJSV { get; set; }
        }
    }
}
