using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Data;
using System.Reflection;
using ServiceStack.Text.Jsv;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Exceptions;
using EvroTec.Hurt.Model.Extensions;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    /// <summary>
    /// Rewrites Zamowienie.Adres from JSV with Polish field names to JSON with AddressInOrder
    /// property names. Addresses that cannot be read are set to NULL.
    /// </summary>
    public  class s58_001 : ISkryptAktualizujacy
    {
        public void Uruchom(IQueryWrapper dbContext)
        {
            UpdateAddressesInOrders(dbContext);
        }

        /// <summary>
        /// Key: AddressInOrder property. Value: field name in the stored JSV.
        /// </summary>
        private Dictionary<string, string> newVsOldFieldName = new Dictionary<string, string>()
        {
            { "Id", "Id"},
            { "Name", "Nazwa"},  // tj. odbiorca
            { "City", "Miasto"},
            { "CountrySymbol", "Kraj"},  // tj. PL
            { "RegionName", "Region"},
            { "PostalCode", "KodPocztowy"},
            { "Phone", "Telefon"},
            { "FullStreet", "FullStreet"},
            { "Nip", "Nip"},
            { "HomeNumber", "NrDomu"},
            { "LocalNumber", "NrLokalu"},
            { "Street", "Ulica"},
            { "Email", "Email"},
            { "OneTimeAddress", "OneTimeAddress"}
        };



        private void UpdateAddressesInOrders(IQueryWrapper dbContext)
        {
            int packageSize = 100;
            bool haveData = true;
            // No offset is needed: each batch is either written as JSON or set to NULL, and the
            // query excludes both, so the next SELECT returns new rows. A short batch ends the
            // loop; exactly 100 remaining rows cost one more empty round.
            do
            {
                var addressesDto = GetAddressesInOrder(dbContext, packageSize);
                haveData = addressesDto.Count == packageSize;
                HandleData(addressesDto, out var skipOrderUpdateIds);
                // Skipped orders are kept out of the JSON update and are only nulled.
                addressesDto = addressesDto.Where(x => !skipOrderUpdateIds.Contains(x.Id)).ToList();
                UpdateData(dbContext, addressesDto);
                SetInvalidAddressesAsNull(dbContext, skipOrderUpdateIds);
            } while (haveData);

        }

        private List<SerializedObjHelper> GetAddressesInOrder(IQueryWrapper dbContext, int packageSize)
        {
            // Excludes rows already converted. JSON starts with {" while JSV starts with a bare
            // name, e.g. {Id:1,...} against {"Id":1,...}.
            var selectQuery = $"SELECT TOP({packageSize})" +
                              $" ID, SerializedValue = Adres" +
                              $" FROM Zamowienie" +
                              $" where Adres IS NOT NULL AND Adres NOT like '{{\"%'" +
                              $" order by Id ";

            var dataPackage = new List<SerializedObjHelper>();
            dbContext.QueryHandler.ExecuteReader(selectQuery, reader =>
            {
                if (reader.HasRows)
                {
                    // The current row is read before Read is called, so the reader must already be
                    // positioned on the first row.
                    do
                    {
                        var serializedObj = reader["SerializedValue"]?.ToString();

                        var addressContainer = new SerializedObjHelper()
                        {
                            Id = (long)reader["ID"],
                            DynamicDataJSV = DeserializeFromJsv<Dictionary<string, object>>(serializedObj)
                        };
                        dataPackage.Add(addressContainer);
                    } while (reader.Read());
                }

            });
            return dataPackage;
        }

        private void HandleData(List<SerializedObjHelper> addressesJsv,  out HashSet<long> skipOrderUpdateIds)
        {
            skipOrderUpdateIds = new HashSet<long>();
            PropertyInfo[] moduleProperties = typeof(AddressInOrder).GetProperties();
            foreach (var addressInOrder in addressesJsv)
            {
                var addressInOrdeDto = new AddressInOrder();

                try
                {

                    foreach (var property in moduleProperties)
                    {
                        if (newVsOldFieldName.TryGetValue(property.Name, out var oldFieldName))
                        {
                            // Country and region are stored as nested objects. Country takes
                            // Symbol, and region takes Name, falling back to Nazwa. If the nested
                            // value cannot be parsed, the order is skipped and its address nulled.
                            if (property.Name == "CountrySymbol" || property.Name == "RegionName")
                            {
                                
                                if (addressInOrder.DynamicDataJSV.TryGetValue(oldFieldName, out var oldSearchBy) &&
                                    oldSearchBy != null)
                                {
                                    Dictionary<string, string> countryVal;
                                    try
                                    {
                                        countryVal = DeserializeFromJsv<Dictionary<string, string>>(oldSearchBy.ToString());
                                    }
                                    catch
                                    {
                                        throw new ImpossibleOperationException("", "", "Invalid address data");
                                    }

                                    string data;
                                    if (property.Name == "RegionName")
                                    {
                                        if (!countryVal.TryGetValue("Name", out data))
                                        {
                                            countryVal.TryGetValue("Nazwa", out data);
                                        }
                                    }
                                    else
                                    {
                                        countryVal.TryGetValue("Symbol", out data);
                                    }
                                    property.SetValue(addressInOrdeDto, data);
                                }

                            }
                            else
                            {
                                if (addressInOrder.DynamicDataJSV.TryGetValue(oldFieldName, out var searchBy) &&
                                    searchBy != null)
                                {
                                    // Parse failures here are not ImpossibleOperationException, so
                                    // the catch below does not handle them and they stop the
                                    // script.
                                    if (property.PropertyType == typeof(long) || property.PropertyType == typeof(long?))
                                    {
                                        property.SetValue(addressInOrdeDto,
                                            long.Parse(searchBy.ToString()));
                                    }
                                    else if (property.PropertyType == typeof(Boolean))
                                    {
                                        property.SetValue(addressInOrdeDto, bool.Parse(searchBy.ToString()));
                                    }
                                    else
                                    {
                                        property.SetValue(addressInOrdeDto, searchBy?.ToString());
                                    }
                                }
                            }
                        }
                    }
                }
                catch (ImpossibleOperationException e)
                {
                    skipOrderUpdateIds.Add(addressInOrder.Id);
                }
                var options = new JsonSerializerOptions
                {
                    Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
                };

                var jsonString = JsonSerializer.Serialize(addressInOrdeDto, options);
                addressInOrder.SerializedValue = jsonString;
            }
        }
        
        private void UpdateData(IQueryWrapper dbContext, List<SerializedObjHelper> addressesInOrders)
        {
            if (!addressesInOrders.Any())
            {
                return;
            }

            var updateSqlTemplate = @"Update Zamowienie SET Adres = '{0}' where Id = {1}";

            // All rows go in one batch. Single quotes are doubled for the SQL literal, so a'b
            // becomes a''b.
            var updateSql = string.Join(" ", addressesInOrders.Select(x => string.Format(updateSqlTemplate, x.SerializedValue?.Replace("'", "''"), x.Id)));
            dbContext.QueryHandler.ExecuteNonQuery(updateSql);
        }

        private void SetInvalidAddressesAsNull(IQueryWrapper dbContext, HashSet<long> invalidAddressesIds)
        {
            if (invalidAddressesIds.IsNullOrEmpty())
            {
                return;
            }
            var updateSqlTemplate = "UPDATE Zamowienie SET Adres = NULL WHERE Id IN ({0})";
            string invalidAddressesIdsStr = string.Join(",", invalidAddressesIds);
            var updateSql = string.Format(updateSqlTemplate, invalidAddressesIdsStr);
            dbContext.QueryHandler.ExecuteNonQuery(updateSql);
        }

        private T DeserializeFromJsv<T>(object serializedObj)
        {
            var jsvSerializer = new JsvSerializer<T>();
            return jsvSerializer.DeserializeFromString(serializedObj.ToString());
        }

        private class SerializedObjHelper
        {
            public long Id { get; set; }
            public string SerializedValue { get; set; }
            public Dictionary<string, object> DynamicDataJSV { get; set; }
        }
    }

   
}
