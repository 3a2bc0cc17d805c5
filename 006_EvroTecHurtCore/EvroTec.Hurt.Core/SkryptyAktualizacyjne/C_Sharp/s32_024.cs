/*
 * Replaces status names with StatusFormularza ids in the settings and filled values of
 * 'ProduktyFaktury' form fields. It first reads each field's ParametryDodatkowe JSON and gathers
 * every status name from the comma-separated StatusyPozycji. Each name is then matched to a
 * StatusFormularza row, and names with no row are inserted. This gives a case-insensitive
 * name-to-id map. The map must be complete before both rewrite passes run: one writes id arrays
 * into FormularzPole.ParametryDodatkowe, the other rebuilds each document list in
 * FormularzWypelnionyPole.Wartosc with an int? status per item.
 */
using EvroTec.Hurt.Core;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using ServiceStack;
using ServiceStack.DataAnnotations;
using ServiceStack.DesignPatterns.Model;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_024: ISkryptAktualizujacy
    {
        /// <summary>
        /// Every read and write in Uruchom goes through Calosc.DostepDane.DbORM.
        /// </summary>
        public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;

        public void Uruchom (IQueryWrapper dbContext)
        {
            // Target map from status name to StatusFormularza id, case-insensitive, so "ABC" and
            // "abc" resolve to the same id; it is filled from existing rows and from rows inserted
            // below, and both rewrite passes read only from it.
            Dictionary<string, int> poprawneNazwyIIdStatusow = new Dictionary<string, int> (StringComparer.InvariantCultureIgnoreCase);

            //wszystkie statusy we wszystkich parametrach ustawień
            HashSet<string> statusyZUstawien = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);

            // Rows are keyed by field Id; the same dictionary is walked again in the rewrite pass
            // below, so both passes see the same set of fields.
            Dictionary<int, string> parametryPol = Calosc.DostepDane.DbORM.Dictionary<int, string>("select Id, ParametryDodatkowe from FormularzPole where Typ = 'ProduktyFaktury' and ParametryDodatkowe is not null");

            foreach(KeyValuePair<int, string> parametr in parametryPol)
            {
                if (string.IsNullOrEmpty(parametr.Value)) continue;

                Parametry param = null;

                // Values that do not deserialize into the old Parametry shape are skipped here and
                // again in the rewrite pass, so those fields stay untouched.
                try
                {
                    param = JSonHelper.Deserialize<Parametry>(parametr.Value);
                }
                catch (Exception)
                {
                    continue;
                }

                if (param?.StatusyPozycji == null) continue;

                // Example: "A, B,,A" splits with RemoveEmptyEntries into "A", " B", "A", trims to
                // "A", "B", "A", and the set keeps "A" and "B".
                statusyZUstawien.UnionWith(param.StatusyPozycji.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select (x => x.Trim()));
            }

            List<s32_024_StatusFormularza> stareNazwyStatusow = new List<s32_024_StatusFormularza>();

            // Existing statuses keyed by Nazwa; a settings name that matches a row here reuses its
            // Id instead of being inserted.
            Dictionary<string, int> obecneStatusy = Calosc.DostepDane.DbORM.GetDictionary<string, int>($@"select Nazwa, Cast(Id as int) from StatusFormularza");

            foreach (string status in statusyZUstawien)
            {
                if (obecneStatusy.TryGetValue(status, out int idStatusu))
                {
                    // Add cannot meet a duplicate key because statusyZUstawien and this dictionary
                    // share the same case-insensitive comparer.
                    poprawneNazwyIIdStatusow.Add(status, idStatusu);
                }
                else
                {
                    // Names with no StatusFormularza row get a new entity whose Id stays 0 until
                    // it is saved.
                    stareNazwyStatusow.Add(new s32_024_StatusFormularza(status));
                }
            }

            if (stareNazwyStatusow.Any())
            {
                // SaveAll inserts the new rows; the loop below reads the Id that OrmLite assigns
                // to each auto-increment entity, so that loop must run after this call.
                Calosc.DostepDane.DbORM.SaveAll(stareNazwyStatusow);
            }

            foreach (s32_024_StatusFormularza statusFormularza in stareNazwyStatusow)
            {
                //uzupelniamy słownik najnowszymi id znalezionych statusów
                poprawneNazwyIIdStatusow.Add(statusFormularza.Nazwa, statusFormularza.Id);
            }

            //musimy naprawiac w pierwszej kolejnosci parametry pol, bo one nie potrzebuja slownika stary nazwa->nowa nazwa,
            //natomiast parametry wypelnionych pol na to liczą

            foreach(KeyValuePair<int, string> parametr in parametryPol)
            {
                if (string.IsNullOrEmpty(parametr.Value)) continue;

                Parametry param = null;

                try
                {
                    param = JSonHelper.Deserialize<Parametry>(parametr.Value);
                }
                catch
                {
                    continue;
                }

                if (param?.StatusyPozycji == null) continue;

                // Ids for this one field; a name listed twice yields one id.
                HashSet<int> poprawneIdStatusow = new HashSet<int>();

                foreach(string str in param.StatusyPozycji.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()))
                {
                    // Both passes split and trim the same way, so every token collected earlier is
                    // found here; the set is empty only when StatusyPozycji holds no non-empty
                    // entries, e.g. ",", and then the field is not updated.
                    if(poprawneNazwyIIdStatusow.TryGetValue(str, out int idStatus))
                    {
                        poprawneIdStatusow.Add(idStatus);
                    }
                }

                if (poprawneIdStatusow.Any())
                {
                    // StatusyPozycji is now an int array; e.g. "A, B" with A=3 and B=7 is written
                    // as [3,7]. JedenProdukt and TypDokumentu are copied from the old value.
                    FormularzPoleParametryDodatkowe fpPD = new FormularzPoleParametryDodatkowe()
                    {
                        JedenProdukt = param.JedenProdukt,
                        StatusyPozycji = poprawneIdStatusow.ToArray(),
                        TypDokumentu = param.TypDokumentu
                    };

                    // Only the ParametryDodatkowe column of the row with this field Id is updated.
                    Calosc.DostepDane.DbORM.UpdateOnly(new s32_024_FormularzPole()
                    {
                        ParametryDodatkowe = JSonHelper.Serialize(fpPD)
                    }, p => p.ParametryDodatkowe, x => x.Id == parametr.Key);
                }
            }

            //naprawa wypelnionych pol
            Dictionary<int, string> parametryWypelnionychPol = Calosc.DostepDane.DbORM.Dictionary<int, string>(@"select fwp.Id, fwp.Wartosc from FormularzPole fp join FormularzWypelnionyPole fwp on fp.Id = fwp.FormularzPoleId where typ = 'ProduktyFaktury'");

            foreach(KeyValuePair<int, string> parametrWypelnionePole in parametryWypelnionychPol)
            {
                List<ProduktyFakturyDokument> dokumentyFaktur = new List<ProduktyFakturyDokument>();

                if (string.IsNullOrEmpty(parametrWypelnionePole.Value)) continue;

                // The old value is a list of documents whose items hold the status as a name
                // string.
                List<ParametryPola> parametry = JSonHelper.Deserialize<List<ParametryPola>>(parametrWypelnionePole.Value);

                if (parametry == null) continue;

                foreach(ParametryPola parametr in parametry)
                {
                    List<ProduktyFakturyDokumentPozycja> ppDp = new List<ProduktyFakturyDokumentPozycja>();

                    // A document with null Pozycje is written back with an empty item array.
                    foreach (PArametryPolaWypelnionego pz in parametr.Pozycje ?? Enumerable.Empty<PArametryPolaWypelnionego>())
                    {
                        int? idStatusu = null;

                        if(!string.IsNullOrEmpty(pz.Status))
                        {
                            // An empty name, or a name absent from the map, leaves the item's
                            // status null in the new value.
                            if(poprawneNazwyIIdStatusow.TryGetValue(pz.Status, out int id))
                            {
                                idStatusu = id;
                            }
                        }

                        // Each item is rebuilt with the int? status in place of the name; the
                        // other passed fields are copied one to one.
                        ppDp.Add(new ProduktyFakturyDokumentPozycja(pz.Id, pz.Nazwa, pz.Jednostka, pz.IloscNaFakturze,
                                pz.IloscReklamowana, pz.Opis, pz.Komentarz, idStatusu));
                    }

                    dokumentyFaktur.Add(new ProduktyFakturyDokument(parametr.Id, parametr.Nazwa, ppDp.ToArray()));
                }

                // Every non-empty value that deserializes to a non-null list is rewritten, even
                // when none of its items had a status.
                Calosc.DostepDane.DbORM.UpdateOnly(new s32_024_FormularzWypelnionyPole()
                {
                   Wartosc = JSonHelper.Serialize(dokumentyFaktur)
                }, p => p.Wartosc, x => x.Id == parametrWypelnionePole.Key);
            }
        }

        /// <summary>
        /// New JSON shape for FormularzPole.ParametryDodatkowe, where StatusyPozycji holds
        /// StatusFormularza ids instead of names.
        /// </summary>
        private class FormularzPoleParametryDodatkowe
        {
            /// <summary>
            /// Lista users tagów typu dokumentu dla ukladow importu produktow z faktur do reklamacji
            /// id|name[int;string]
            /// </summary>
            public int[] TypDokumentu { get; set; }

            /// <summary>
            /// Lista tagów statusu dokumentu dla układów importu produktów z faktur do reklamacji
            /// id|name[int;string]
            /// </summary>
            public int[] StatusyPozycji { get; set; }

            /// <summary>
            /// Czy tylko jeden produkt z faktury może znajdować się na reklamacji
            /// </summary>
            public bool JedenProdukt { get; set; }

            public long[] StatusyDokumentow { get; set; }

            #region Metody

            /// <summary>
            /// Builds a query string. An empty, null or "0" day count becomes 100, and each
            /// non-null array is appended in brackets; e.g. "30" with TypDokumentu [1,2] and
            /// StatusyDokumentow null gives "?ileDni=30&amp;rodzaje=[1,2]".
            /// </summary>
            public string WygenerujFiltrDlaDokumentow(string ileDniWstecz)
            {
                string filtr = $@"?ileDni={(ileDniWstecz == "0" || string.IsNullOrEmpty(ileDniWstecz) ? "100" : ileDniWstecz)}";

                if (TypDokumentu != null) filtr = $@"{filtr}&rodzaje=[{string.Join(",", TypDokumentu)}]";

                if (StatusyDokumentow != null) filtr = $@"{filtr}&statusy=[{string.Join(",", StatusyDokumentow)}]";


                return filtr;
            }
            #endregion
        }

        /// <summary>
        /// New shape of one document in FormularzWypelnionyPole.Wartosc.
        /// </summary>
        private class ProduktyFakturyDokument
        {
            public ProduktyFakturyDokument()
            {

            }

            public ProduktyFakturyDokument(int id, string nazwa, ProduktyFakturyDokumentPozycja[] pozycje)
            {
                Id = id;
                Nazwa = nazwa;
                Pozycje = pozycje;
            }

            public int Id { get; set; }

            public string Nazwa { get; set; }

            public ProduktyFakturyDokumentPozycja[] Pozycje { get; set; }

            public decimal WartoscFaktury { get; set; }

            public string Waluta { get; set; }
        }

        /// <summary>
        /// New shape of one item, with Status as a nullable StatusFormularza id.
        /// </summary>
        private class ProduktyFakturyDokumentPozycja
        {
            public ProduktyFakturyDokumentPozycja()
            {

            }

            public ProduktyFakturyDokumentPozycja(int id, string nazwa, string jednostka, decimal iloscNaFakturze,
                decimal iloscReklamowana, string opis, string komentarz, int? status)
            {
                Id = id;
                Nazwa = nazwa;
                Jednostka = jednostka;
                IloscNaFakturze = iloscNaFakturze;
                IloscReklamowana = iloscReklamowana;
                Opis = opis;
                Komentarz = komentarz;
                Status = status;
            }

            public int Id { get; set; }

            public string Nazwa { get; set; }

            public string Jednostka { get; set; }
            public decimal IloscNaFakturze { get; set; }

            public decimal IloscReklamowana { get; set; }

            public string Opis { get; set; }

            public string Komentarz { get; set; }

            public int? Status { get; set; }

            public decimal CenaNettoNaFakturze { get; set; }

            [ServiceStack.DataAnnotations.Ignore]
            public decimal WartoscPozycji { get; set; }

            /// <summary>
            /// Carries both the Json.NET and the OrmLite ignore attributes, so serializers that
            /// honour them leave the status object out.
            /// </summary>
            [JsonIgnore]
            [ServiceStack.DataAnnotations.Ignore]
            public s32_024_StatusFormularza StatusPozycji { get; set; }
        }

        /// <summary>
        /// Maps onto the FormularzWypelnionyPole table with only the key and the Wartosc column
        /// that the last pass updates.
        /// </summary>
        [ServiceStack.DataAnnotations.Alias("FormularzWypelnionyPole")]
        class s32_024_FormularzWypelnionyPole : IHasIntId
        {
            [PrimaryKey]
            [AutoIncrement]
            public int Id { get; set; }

            public string Wartosc { get; set; }
        }

        /// <summary>
        /// Maps onto StatusFormularza; SaveAll inserts instances built from names that have no row
        /// yet.
        /// </summary>
        [ServiceStack.DataAnnotations.Alias("StatusFormularza")]
        class s32_024_StatusFormularza : IHasIntId
        {
            public s32_024_StatusFormularza()
            {

            }

            public s32_024_StatusFormularza(string nazwa)
            {
                Nazwa = nazwa;
            }

            [PrimaryKey]
            [AutoIncrement]
            public int Id { get; set; }

            public string Nazwa { get; set; }
        }

        /// <summary>
        /// Maps onto FormularzPole with only the key and ParametryDodatkowe, the column rewritten
        /// in the second pass.
        /// </summary>
        [ServiceStack.DataAnnotations.Alias("FormularzPole")]
        class s32_024_FormularzPole : IHasIntId
        {
            [PrimaryKey]
            [AutoIncrement]
            public int Id { get; set; }

            public string ParametryDodatkowe { get; set; }
        }

        /// <summary>
        /// Old JSON shape of ParametryDodatkowe; StatusyPozycji is a comma-separated list of status
        /// names.
        /// </summary>
        protected class Parametry
        {
            public int[] TypDokumentu { get; set; }
            //string - status pozycji: pojedynczy string ze stringiem poszczególnych statusów składającym się po przecinku
            public string StatusyPozycji { get; set; }
            //czy tylko jeden produkt może znajdować się na reklamacji,
            //tak jak przy przechowywaniu nowego produkty w wypelnionym polu to tu bool go ustawia
            public bool JedenProdukt { get; set; }
        }

        /// <summary>
        /// Old shape of one filled item, with Status as a status name.
        /// </summary>
        public class PArametryPolaWypelnionego
        {
            public int Id { get; set; }

            public string Nazwa { get; set; }

            public string Jednostka { get; set; }

            public decimal IloscNaFakturze { get; set; }

            public decimal IloscReklamowana { get; set; }

            public string Opis { get; set; }

            public string Komentarz { get; set; }

            public string Status { get; set; }

            public decimal CenaNettoNaFakturze { get; set; }
        }

        /// <summary>
        /// Old shape of one document in a filled value, deserialized as a list.
        /// </summary>
        public class ParametryPola
        {
            public int Id { get; set; }

            public string Nazwa { get; set; }

            public PArametryPolaWypelnionego[] Pozycje { get; set; }

            public decimal WartoscFaktury { get; set; }

            public string Waluta { get; set; }
        }
    }
}
