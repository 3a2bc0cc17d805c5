/*
 * Converts each notification setting's dynamic parameters from JSV text to JSON, keeping only the
 * keys that match a readable and writable property of a concrete SzablonMailaBaza subclass. Each
 * row's Id, read as text, is used as the class name to look up. Every kept value is reparsed to
 * its property's type before serialisation, and the result is written back to the same row.
 */
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.Maile;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.SkryptyAktualizacyjne;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Helpers;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Model48;
using ServiceStack.Text;
using ServiceStack.Text.Jsv;
using Newtonsoft.Json;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_041 : ISkryptAktualizujacy
    {
        public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;
        public void Uruchom(IQueryWrapper dbContext)
        {
            //pobieramy wszystkie ustawienia powiadomień z parametrami dynamicznymi
            var ustawieniaPowiadomien = Calosc.DostepDane.DbORM.Dictionary<string, string>(@"SELECT Cast(Id as varchar(100)) as Id, ParametryDynamiczne FROM UstawieniePowiadomienia WHERE ParametryDynamiczne IS NOT NULL AND LEN(ParametryDynamiczne) > 5");

            if (!ustawieniaPowiadomien.Any())
                return;

            //pobieramy obiekty powiadomień
            var typyPowiadomien = Model.Helpers.Refleksja.PobierzInstancje.PobierzListeKlasDziedziczacychPo(typeof(SzablonMailaBaza)).Where(x => !x.IsAbstract).ToDictionary(x => x.Name, x => x);

            //aktualizuje ustawienia powiadomień wpisując prawidłowe wartości
            foreach (var ustawienie in ustawieniaPowiadomien)
            {
                // The stored text is read as JSV into a dictionary of loosely typed values.
                var parametryUstawienia = (Dictionary<string, object>)JsvReader<Dictionary<string, object>>.Parse(ustawienie.Value);
                if (parametryUstawienia.ContainsKey("OpisFormatu"))
                {
                    // OpisFormatu is dropped before conversion, so it never reaches the new JSON.
                    parametryUstawienia.Remove("OpisFormatu");
                }

                var noweParametryUstawienia = new Dictionary<string, object>();

                foreach (var pole in parametryUstawienia)
                {
                    // When the Id does not name a known notification type, the row is deleted and
                    // the field is skipped.
                    if (!typyPowiadomien.TryGetValue(ustawienie.Key, out var typPowiadomienia))
                    {
                        Calosc.DostepDane.DbORM.ExecuteNonQuery("DELETE UstawieniePowiadomienia WHERE id = @id ", new { id = ustawienie.Key });
                        continue;
                    }

                    // Property names are compared case-sensitively; keys with no matching property
                    // are omitted from the result.
                    var pobranePolePowiadomienia = typPowiadomienia.GetProperties().FirstOrDefault(x => x.Name == pole.Key);
                    if (pobranePolePowiadomienia == null)
                        continue;

                    if (!pobranePolePowiadomienia.CanWrite || !pobranePolePowiadomienia.CanRead)
                        continue;

                    // The value's text is parsed with the parser for the property's type. For
                    // example, "5" under an int property becomes the number 5, so the JSON holds 5
                    // rather than "5".
                    var valueWypelnione = JsvReader.GetParseFn(pobranePolePowiadomienia.PropertyType).Invoke(pole.Value.ToString());

                    noweParametryUstawienia.Add(pole.Key, valueWypelnione);
                }
                var nowyJson = JsonConvert.SerializeObject(noweParametryUstawienia);
                // The whole parameter column is replaced with the JSON built from the kept fields.
                Calosc.DostepDane.DbORM.ExecuteNonQuery("UPDATE UstawieniePowiadomienia SET ParametryDynamiczne = @parametry WHERE id = @id ", new { parametry = nowyJson, id = ustawienie.Key });
            }
        }
    }
}
