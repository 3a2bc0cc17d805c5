/*
 * Rewrites each UstawieniePowiadomienia row's ParametryDynamiczne from JSV into JSON. Uruchom
 * reads the rows, indexes the non-abstract subclasses of SzablonMailaBaza by class name, and
 * parses each row's JSV dictionary. It then keeps only the entries that match a readable and
 * writable property on the class found for that row, converts each kept value to the property's
 * type, and writes the result back as Newtonsoft JSON.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Newtonsoft.Json;
using ServiceStack.OrmLite;
using ServiceStack.Text.Jsv;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Maile;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Helpers;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s52_002 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Calosc bazy danych
        /// </summary>
        public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;

        public void Uruchom(EvroTec.Hurt.Core.Contracts.Wrappers.IQueryWrapper dbContext)
        {
            // Id is cast to varchar so the dictionary keys are strings, which Uruchom uses to look
            // up class names in szablonyMailowe. Values of five characters or fewer are not read.
            var powiadomienia = Calosc.DostepDane.DbORM.Dictionary<string, string>(@"SELECT Cast(Id as varchar(100)) as Id, ParametryDynamiczne FROM UstawieniePowiadomienia WHERE ParametryDynamiczne IS NOT NULL AND LEN(ParametryDynamiczne) > 5");

            // With no rows, the method returns before the reflection scan.
            if (!powiadomienia.Any())
            {
                return;
            }


            // ToDictionary throws if two non-abstract subclasses share the same Name.
            var szablonyMailowe = Model.Helpers.Refleksja.PobierzInstancje.PobierzListeKlasDziedziczacychPo(typeof(SzablonMailaBaza)).Where(x => !x.IsAbstract).ToDictionary(x => x.Name, x => x);


            //iteruj wszystkie powiadomienia
            foreach (var powiadomienie in powiadomienia)
            {
                //zwalidowane pola słownika ParametryDynamiczne
                Dictionary<string, object> validatedNotificationParams = new Dictionary<string, object>();

                var szablonParametry = (Dictionary<string, object>)JsvReader<Dictionary<string, object>>.Parse(powiadomienie.Value);
                if (szablonParametry.ContainsKey("OpisFormatu"))
                {
                    // OpisFormatu is dropped before the loop, so it never reaches the rewritten
                    // JSON.
                    szablonParametry.Remove("OpisFormatu");
                }

                //iteruj po wszystkich wpisach parametrów danego powiadomienia
                foreach (var pole in szablonParametry)
                {
                    // The lookup runs once per entry, so a row with no entries left is never
                    // deleted here and is instead updated to an empty JSON object.
                    if (!szablonyMailowe.TryGetValue(powiadomienie.Key, out var szablonModelType))
                    {
                        Calosc.DostepDane.DbORM.ExecuteNonQuery("DELETE UstawieniePowiadomienia WHERE id = @id ", new { id = powiadomienie.Key });
                        continue;
                    }

                    //znajdź typ właściwości
                    var szablonProp = szablonModelType.GetProperties().FirstOrDefault(x => x.Name == pole.Key);

                    // Entries without a matching property that can be both read and written are
                    // left out of the new value.
                    if (szablonProp == null || !szablonProp.CanWrite || !szablonProp.CanRead)
                    {
                        continue;
                    }

                    //zdeserializuj pole na właściwy typ
                    var parsedValue = JsvReader.GetParseFn(szablonProp.PropertyType)(pole.Value.ToString());
                    validatedNotificationParams.Add(pole.Key, parsedValue);
                }

                var convertToJson = JsonConvert.SerializeObject(validatedNotificationParams);

                Calosc.DostepDane.DbORM.ExecuteNonQuery("UPDATE UstawieniePowiadomienia SET ParametryDynamiczne = @json WHERE id = @id ", new { json = convertToJson, id = powiadomienie.Key });
            }






        }
    }
}
