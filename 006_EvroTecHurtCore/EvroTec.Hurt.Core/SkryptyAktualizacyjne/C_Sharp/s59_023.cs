/*
 * Renumbers regions with Ids from the Id generator, depending on which ERP the system_erp setting
 * names. The table of providers decides whether every region or only regions with negative Ids
 * gets a new Id. UpdateRegionsIds asks the generator for each new Id. If any Id changes, it drops
 * the Region primary key and the Adres foreign key. It then rewrites region Id lists inside tasks
 * of the client-region module, updates Region.Id and Adres.RegionId for each changed pair, and
 * recreates both constraints. All of this runs inside one ORM transaction opened in Uruchom.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack;
using ServiceStack.OrmLite;
using ServiceStack.Text.Jsv;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Interfaces.Sync;
using EvroTec.Hurt.UnityDependencyResolver;
using IRegionProvider = EvroTec.Hurt.Core.Contracts.Providers.IRegionProvider;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s59_023 : ISkryptAktualizujacy
    {
        private readonly IDaneDostep _dataAccess = Resolver.Resolve<IDaneDostep>();
        private readonly IRegionProvider _regionProvider = Resolver.Resolve<IRegionProvider>();
        private readonly IGeneratorProvider _idGenerator = Resolver.Resolve<IGeneratorProvider>();
        
        /// <summary>
        /// true means every region is renumbered; false means only regions with a negative Id are.
        /// Providers missing from this table make the script do nothing.
        /// </summary>
        private Dictionary<ERPProviderzy, bool> erpVsGenerateIdForSyncRegion = new Dictionary<ERPProviderzy, bool>
        {
            { ERPProviderzy.EvrotecHurt, true },
            { ERPProviderzy.EverySfera, false },
            { ERPProviderzy.Banita, false },
            { ERPProviderzy.WEBA, false },
            { ERPProviderzy.EuroCash, true },
            { ERPProviderzy.InsERT_Subiekt, true },
            { ERPProviderzy.InsERT_Nexo, true },
            { ERPProviderzy.Handel_XL, false },
            { ERPProviderzy.Handel_Plus, false },
            { ERPProviderzy.Winger, false },
            { ERPProviderzy.MBS, true },
            { ERPProviderzy.MegatronProfit, false },
            { ERPProviderzy.MegatronStart, false },
            { ERPProviderzy.WFirma, true },
            { ERPProviderzy.SMB, false }

        };
        private readonly string _regionFieldName = "Regiony";
        /// <summary>
        /// The entry includes literal double quotes, so the task query compares TypWlasciwy against
        /// the quoted type name exactly.
        /// </summary>
        private string[] _regionsModules = {
            "\"EvroTec.Hurt.WarunkiKoszyka.RegionKlienta, EvroTec.Hurt.WarunkiKoszyka\""
        };

        public void Uruchom(IQueryWrapper dbContext)
        {
            var erpProvider = _dataAccess.PobierzWgSqlSkalar<string>("select wartosc from Ustawienie where id='system_erp'", null);

            // No ERP configured means nothing to renumber.
            if (string.IsNullOrEmpty(erpProvider))
            {
                return;
            }

            // Enum.TryParse is case-sensitive here, so a value not matching an enum name exactly
            // leaves regions unchanged.
            if (Enum.TryParse<ERPProviderzy>(erpProvider, out var parsedProvider))
            {
                if (!erpVsGenerateIdForSyncRegion.TryGetValue(parsedProvider, out var generateIdForSyncRegion))
                {
                    return;
                }
                
                using (var dbTransaction = _dataAccess.DbORM.OpenTransaction()) 
                {
                    // For a false entry, only regions with negative Ids are passed on; regions
                    // with Ids of zero or above keep their Ids.
                    var regions = (generateIdForSyncRegion ? _regionProvider.GetAll() : _regionProvider.GetAll().Where(x => x.Id < 0)).ToArray();
                
                    UpdateRegionsIds(regions);
                    
                    dbTransaction.Commit();                    
                }
            }

        }

        /// <summary>
        /// Builds an old-to-new Id map for every region given, including those whose Id does not
        /// change. It only touches the database when at least one Id differs.
        /// </summary>
        private void UpdateRegionsIds(RegionDto[] regions)
        {
            if (!regions.Any())
            {
                return;
            }
            
            var oldIdVsNewId = new Dictionary<long, long>();
            var generatedNewIds = false;
            
            foreach (var region in regions)
            {
                // Negative Ids are sent to the generator as EXTERNAL_RESOURCE and the rest as
                // REGULAR.
                var type = region.Id < 0 ? TypeOfValue.EXTERNAL_RESOURCE : TypeOfValue.REGULAR;
                var newId = _idGenerator.GenerateIdForRegion(region, type);
                    
                oldIdVsNewId[region.Id] = newId;

                if (newId != region.Id)
                {
                    generatedNewIds = true;
                }
            }
            
            if (!generatedNewIds)
            {
                return;
            }

            // In an interpolated string {{0}} produces a literal {0}, leaving placeholders for the
            // string.Format calls below.
            var updateQuery = $"UPDATE Region SET ID = {{0}} where ID = {{1}}";
            var updateAddresses = $"UPDATE Adres SET RegionId = {{0}} where RegionId = {{1}}";


            // The foreign key is dropped before the primary key because Adres references Region.
            // Neither constraint is checked while the Ids are rewritten.
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Adres DROP CONSTRAINT FK_Adresy_Regiony;");
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Region DROP CONSTRAINT PK_Regiony;");
            
            var tasks1Query = $"SELECT Id, Type = TypWlasciwy, DynamicDataJSV  = ParametryDynamiczne  FROM Zadanie where TypWlasciwy = '{_regionsModules[0]}'";

            // Task parameters are rewritten with the full map before the Region rows change.
            UpdateTasksWithEntitiesIds(oldIdVsNewId, _regionFieldName, tasks1Query);
            
            
            foreach (var idPair in oldIdVsNewId)
            {
                // Pairs whose Id stays the same need no update.
                if (idPair.Key == idPair.Value)
                {
                    continue;
                }

                var regionQuery = string.Format(updateQuery, idPair.Value, idPair.Key);
                _dataAccess.DbORM.ExecuteNonQuery(regionQuery);

                var addressQuery = string.Format(updateAddresses, idPair.Value, idPair.Key);
                _dataAccess.DbORM.ExecuteNonQuery(addressQuery);
            }
            
            // The primary key is recreated first because the foreign key added next must reference
            // it.
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Region ADD CONSTRAINT PK_Regiony PRIMARY KEY (Id);");
            _dataAccess.DbORM.ExecuteNonQuery("ALTER TABLE Adres ADD CONSTRAINT FK_Adresy_Regiony FOREIGN KEY (RegionId) REFERENCES Region(Id);");

        }
        
        /// <summary>
        /// Rewrites the region Id list stored under fieldName in each selected task. Only lists
        /// holding a negative Id that is also a map key are changed. Ids of zero or above are kept
        /// as they are, and each negative Id is replaced by its mapped value. Example: [4, -2] with
        /// map {-2: 15} becomes [4, 15]. The kept Ids come first, then the replaced ones.
        /// </summary>
        void UpdateTasksWithEntitiesIds(Dictionary<long, long> oldIdVsNewId, string fieldName, string sql)
        {
            // TOP(1) limits each update to the single task row with that Id.
            var updateTaskQuery = "Update TOP(1) Zadanie SET ParametryDynamiczne = '{0}' WHERE Id = {1}";
            var tasksWithEntities = _dataAccess.DbORM.SqlList<JSVObjHelper>(sql);

            foreach (var taskEntity in tasksWithEntities)
            {
                if (taskEntity.DynamicDataJSV == null)
                    continue;

                if (!taskEntity.DynamicDataJSV.Any())
                    continue;
                
                if(!taskEntity.DynamicDataJSV.TryGetValue(fieldName, out var valueJSV))
                    continue;

                // The stored value is converted to text and parsed as a JSV long array. A null
                // result skips the task.
                var ids = this.DeserializeFromJsv<long[]>(valueJSV);

                if (ids is null)
                    continue;
                
                if(ids.All(x=> x >= 0))
                    continue;

                if (!oldIdVsNewId.Keys.Intersect(ids).Any())
                    continue;

                var newIds = ids.Where(x => x >= 0).ToList();
                var idsToSwitch = ids.Where(x => x < 0);
                
                foreach (var id in idsToSwitch)
                {
                    // Every negative Id in the list must be a key of the map, otherwise the
                    // indexer throws KeyNotFoundException and the script stops.
                    newIds.Add(oldIdVsNewId[id]);
                }
                
                var serializedValue = this.SerializeToJsv(newIds.ToArray());
                
                taskEntity.DynamicDataJSV[fieldName] = serializedValue;
                
                var dynamicDataJSV = this.SerializeToJsv(taskEntity.DynamicDataJSV);

                // Single quotes in the serialized dictionary are doubled to keep the SQL literal
                // intact.
                var query = string.Format(updateTaskQuery, dynamicDataJSV?.Replace("'", "''"), taskEntity.Id);
                _dataAccess.DbORM.ExecuteNonQuery(query);
            }    
        }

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

        /// <summary>
        /// Row shape for SqlList. Columns are matched by name, which is why the task query aliases
        /// ParametryDynamiczne as DynamicDataJSV.
        /// </summary>
        private class JSVObjHelper
        {
            public long Id { set; get; }
            public string JSVValue { set; get; }
            public Dictionary<string, object> DynamicDataJSV { set; get; }

        }
    }
}
