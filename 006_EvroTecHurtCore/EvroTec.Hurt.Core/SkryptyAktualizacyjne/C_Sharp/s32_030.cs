/*
 * Moves the slider settings of three kinds of content control into one nested slider-configuration
 * parameter. Each Wygeneruj method loads its controls through PobierzKontrolkiTypu and takes each
 * legacy key it knows out of the parameter dictionary. It copies that key's value into a fresh
 * ParametryDoKonfiguracjiSlickSlidera and stores that object, serialized as JSV, under the key
 * ParametryDoKonfiguracjiSlickSlidera. A key that a control lacks leaves the matching slider field
 * at whatever the new object starts with. Uruchom builds all three lists first and then writes
 * each row's whole dictionary back with one parameterized UPDATE by Id.
 */
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using System.Collections.Generic;
using System.Linq;
using System;
using ServiceStack.Text;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_030 : Core.BLL.Interfejsy.ISkryptAktualizujacy
    {
        public void Uruchom(Core.Contracts.Wrappers.IQueryWrapper dbContext)
        {
            List<TrescKolumna> kontrolkiDoZapisu = new List<TrescKolumna>();
            
            // Nothing is written until all three lists are built, so a parse error in any
            // generator stops the script before the first UPDATE runs.
            kontrolkiDoZapisu.AddRange(WygenerujNoweParametryKontrolkiGalerii());
            kontrolkiDoZapisu.AddRange(WygenerujNoweParametryKontrolkiLosowaListaProduktowWybraneIdProduktow());
            kontrolkiDoZapisu.AddRange(WygenerujNoweParametryKontrolkiBlog());
            
            if (kontrolkiDoZapisu.Any())
            {
                var szablonZapytania = @"UPDATE TrescKolumna SET ParametryDynamiczne = @parametry WHERE ID = @id";
                foreach (var x in kontrolkiDoZapisu)
                {
                    // The whole dictionary is serialized to JSV, and every single quote in that
                    // text, including any inside values, becomes a double quote before it is bound
                    // as @parametry. The row Id is bound as @id.
                    Calosc.DostepDane.DbORM.ExecuteNonQuery(szablonZapytania, new { parametry = x.ParametryDynamiczne.ToJsv().Replace("'", "\""), id = x.Id });
                }
            }
        }

        private List<TrescKolumna> WygenerujNoweParametryKontrolkiGalerii()
        {
            // Matches every stored type name that contains SzczegolyBloga.Galeria.
            var listaKontrolek = PobierzKontrolkiTypu("SzczegolyBloga.Galeria");

            // Returning the empty list means Uruchom adds nothing for gallery controls.
            if (!listaKontrolek.Any())
                return listaKontrolek;

            foreach (var kontrolka in listaKontrolek)
            {
                // A new settings object for each control, so values from one control never carry
                // over to the next.
                var noweParametry = new ParametryDoKonfiguracjiSlickSlidera();

                var parametryDynamiczne = kontrolka.ParametryDynamiczne;

                #region Usun stare parametry

                var iloscElementowWWierszu = "IloscElementowWWierszu";
                if (parametryDynamiczne.TryGetValue(iloscElementowWWierszu, out var iloscElementowWWierszuStr))
                {
                    // Convert.ToInt16 accepts a number or numeric text, so "4" becomes 4.
                    // Non-numeric text, or a value outside -32768 to 32767, throws and stops the
                    // script.
                    noweParametry.IloscElementowWWierszu = Convert.ToInt16(iloscElementowWWierszuStr);
                    // The old key is removed only after its value has been copied, so a key the
                    // control never had leaves the dictionary unchanged.
                    parametryDynamiczne.Remove(iloscElementowWWierszu);
                }

                var iloscElementowPrzewijac = "IleElementowPrzewijac";
                if (parametryDynamiczne.TryGetValue(iloscElementowPrzewijac, out var iloscElementowPrzewijacStr))
                {
                    noweParametry.IleElementowPrzewijac = Convert.ToInt16(iloscElementowPrzewijacStr);
                    parametryDynamiczne.Remove(iloscElementowPrzewijac);
                }

                var czasPrzeskoku = "CzasPrzeskoku";
                if (parametryDynamiczne.TryGetValue(czasPrzeskoku, out var czasPrzeskokuStr))
                {
                    noweParametry.CzasPrzeskoku = Convert.ToInt16(czasPrzeskokuStr);
                    parametryDynamiczne.Remove(czasPrzeskoku);
                }

                var czasAnimacji = "CzasAnimacji";
                if (parametryDynamiczne.TryGetValue(czasAnimacji, out var czasAnimacjiStr))
                {
                    noweParametry.CzasAnimacji = Convert.ToInt16(czasAnimacjiStr);
                    parametryDynamiczne.Remove(czasAnimacji);
                }

                var widoczoscStrzalek = "WidocznoscStrzalek";
                if (parametryDynamiczne.TryGetValue(widoczoscStrzalek, out var widoczoscStrzalekStr))
                {
                    // bool.Parse takes the value's text and accepts "true" or "false" in any
                    // letter case; any other text throws.
                    noweParametry.WidocznoscStrzalek = bool.Parse(widoczoscStrzalekStr.ToString());
                    parametryDynamiczne.Remove(widoczoscStrzalek);
                }

                var widocznoscKropek = "WidocznoscKropek";
                if (parametryDynamiczne.TryGetValue(widocznoscKropek, out var widocznoscKropekStr))
                {
                    noweParametry.WidocznoscKropek = bool.Parse(widocznoscKropekStr.ToString());
                    parametryDynamiczne.Remove(widocznoscKropek);
                }

                var efektPrzewijania = "EfektPrzewijania";
                if (parametryDynamiczne.TryGetValue(efektPrzewijania, out var efektPrzewijaniaStr))
                {
                    // Enum.Parse accepts a member name or numeric text; a name that
                    // EfektPrzewijaniaSlajdera does not define throws.
                    noweParametry.EfektPrzewijania = (EfektPrzewijaniaSlajdera)Enum.Parse(typeof(EfektPrzewijaniaSlajdera), efektPrzewijaniaStr.ToString());
                    parametryDynamiczne.Remove(efektPrzewijania);
                }

                #endregion

                // Add requires the key to be absent, whereas the product-list method uses the
                // indexer, which replaces an existing value.
                kontrolka.ParametryDynamiczne.Add("ParametryDoKonfiguracjiSlickSlidera", noweParametry.ToJsv());
            }

            return listaKontrolek;
        }

        private List<TrescKolumna> WygenerujNoweParametryKontrolkiLosowaListaProduktowWybraneIdProduktow()
        {
            // Controls of all three type patterns go into one list and are converted the same way.
            var listaKontrolek = PobierzKontrolkiTypu("Bazowe.LosowaListaProduktowWybraneIdProduktow");
            listaKontrolek.AddRange(PobierzKontrolkiTypu("ListaWybranychProduktow"));
            listaKontrolek.AddRange(PobierzKontrolkiTypu("ListaLosowychProduktow"));

            if (!listaKontrolek.Any())
                return listaKontrolek;


            foreach (var kontrolka in listaKontrolek)
            {
                var noweParametry = new ParametryDoKonfiguracjiSlickSlidera();

                var parametryDynamiczne = kontrolka.ParametryDynamiczne;

                #region Usun stare parametry
                // Product lists keep their per-row count under IleProduktowWWierszu, which fills
                // the same slider field that the gallery's IloscElementowWWierszu fills.
                var iloscElementowWWierszu = "IleProduktowWWierszu";
                if (parametryDynamiczne.TryGetValue(iloscElementowWWierszu, out var iloscElementowWWierszuStr))
                {
                    noweParametry.IloscElementowWWierszu = Convert.ToInt16(iloscElementowWWierszuStr);
                    parametryDynamiczne.Remove(iloscElementowWWierszu);
                }

                var prezsuwanieIleWierszy = "PrzesuwanieIleWierszy";
                if (parametryDynamiczne.TryGetValue(prezsuwanieIleWierszy, out var prezsuwanieIleWierszyStr))
                {
                    // PrzesuwanieIleWierszy fills IleElementowPrzewijac, the field that the
                    // gallery's IleElementowPrzewijac fills.
                    noweParametry.IleElementowPrzewijac = Convert.ToInt16(prezsuwanieIleWierszyStr);
                    parametryDynamiczne.Remove(prezsuwanieIleWierszy);
                }
                #endregion

                // Indexer assignment, so a control that already holds this key gets the new value
                // instead of an error.
                kontrolka.ParametryDynamiczne["ParametryDoKonfiguracjiSlickSlidera"] = noweParametry.ToJsv();
            }

            return listaKontrolek;
        }

        private List<TrescKolumna> WygenerujNoweParametryKontrolkiBlog()
        {
            // The leading dot and the trailing comma limit the match to a class named exactly
            // Blog, followed by the comma before the assembly name. A name such as BlogLista does
            // not match, and neither does SzczegolyBloga.Galeria.
            var listaKontrolek = PobierzKontrolkiTypu(".Blog,");

            if (!listaKontrolek.Any())
                return listaKontrolek;

            foreach (var kontrolka in listaKontrolek)
            {
                var noweParametry = new ParametryDoKonfiguracjiSlickSlidera();

                var parametryDynamiczne = kontrolka.ParametryDynamiczne;

                #region Usun stare parametry

                var blogIloscWpisow = "BlogIloscWpisow";
                if (parametryDynamiczne.TryGetValue(blogIloscWpisow, out var iloscElementowWWierszuStr))
                {
                    // BlogIloscWpisow fills IloscElementowWWierszu, and BlogPrzeskok fills
                    // IleElementowPrzewijac.
                    noweParametry.IloscElementowWWierszu = Convert.ToInt16(iloscElementowWWierszuStr);
                    parametryDynamiczne.Remove(blogIloscWpisow);
                }

                var blogPrzeskok = "BlogPrzeskok";
                if (parametryDynamiczne.TryGetValue(blogPrzeskok, out var blogPrzeskokStr))
                {
                    noweParametry.IleElementowPrzewijac = Convert.ToInt16(blogPrzeskokStr);
                    parametryDynamiczne.Remove(blogPrzeskok);
                }

                #endregion

                kontrolka.ParametryDynamiczne.Add("ParametryDoKonfiguracjiSlickSlidera", noweParametry.ToJsv());
            }

            return listaKontrolek;
        }

        /// <summary>
        /// The type fragment is wrapped in % on both sides and bound as a parameter. A null result
        /// becomes an empty list, so callers can use Any and AddRange without a null check.
        /// </summary>
        private List<TrescKolumna> PobierzKontrolkiTypu(string typ) =>
            Calosc.DostepDane.DbORM.SqlList<TrescKolumna>("SELECT Id, ParametryDynamiczne, TypWlasciwy FROM TrescKolumna WHERE TypWlasciwy like @typ", new { typ = "%" + typ + "%" }) ?? new List<TrescKolumna>();

        /// <summary>
        /// All database work in the script goes through this instance, read when the script object
        /// is created.
        /// </summary>
        public IEvrotecBllCalosc Calosc = BLL.BllBaza<BLL.EvrotecBllCalosc>.PobierzInstancje;
    }
}
