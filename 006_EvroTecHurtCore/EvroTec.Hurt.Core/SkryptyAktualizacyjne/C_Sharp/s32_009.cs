/*
 * Gives each address with a negative Id the key that WyliczId computes for it, then moves
 * references and removes the old rows. The loop builds adresyDoAktualizacji (old Id to new key)
 * and collects addresses to insert under their new key. When another address has already produced
 * the same key, only the mapping is recorded. The map then drives updates to recurring orders,
 * carts and customer-address links. New address rows are saved before references move, and old
 * rows are deleted last in batches of 20.
 */
using ServiceStack.OrmLite;
using ServiceStack.Text.FastMember;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_009 : ISkryptAktualizujacy
    {
        public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;

        public void Uruchom(IQueryWrapper dbContext)
        {
            //UAKTUALNIENIE ADRESÓW
            var adresy = Calosc.DostepDane.DbORM.SqlList<Adres>("SELECT * FROM Adres where Id < 0");
            var adresyDoAktualizacji = new Dictionary<long, long>();
            var adresyDoDodania = new List<Adres>();

            foreach (var adres in adresy)
            {
                var nowyKlucz = adres.WyliczId();
                // FirstOrDefault on a dictionary yields a pair with Key 0 when nothing matches;
                // old Ids are negative, so a non-zero Key means the key is already taken, and this
                // address only gets a mapping, not a second insert.
                if (adresyDoAktualizacji.FirstOrDefault(x => x.Value == nowyKlucz).Key != 0)
                {
                    adresyDoAktualizacji.Add(adres.Id, nowyKlucz);
                    continue;
                }
                // An address already at its computed key stays out of the map, so it is neither
                // updated nor deleted.
                if (adres.Id == nowyKlucz)
                    continue;

                adresyDoAktualizacji.Add(adres.Id, nowyKlucz);
                adres.Id = nowyKlucz;
                adresyDoDodania.Add(adres);
            }
            if (adresyDoDodania.Any())
                Calosc.DostepDane.SaveAll_UzupelnijKlucze(adresyDoDodania);


            //UAKTUALNIENIE CYKLICZNYCH ZAMOWIEN ADRESÓW
            var czyszczenieKategoriiId = Calosc.DostepDane.DbORM.SqlList<CykliczneZamowienie>("select * from CykliczneZamowienie where IdAdresu is not null and IdAdresu < 0");
            PoprawIZaktualizujObiekty(czyszczenieKategoriiId, adresyDoAktualizacji, "IdAdresu");

            //UAKTUALNIENIE KOSZYKÓW ADRESU
            var koszyki = Calosc.DostepDane.DbORM.SqlList<KoszykBllTemp>("select AdresKoszykaId = AdresId, * from Koszyk where AdresId is not null and AdresId < 0");
            var idsKoszyki = new HashSet<long>();
            foreach (var koszyk in koszyki)
            {
                if (!adresyDoAktualizacji.TryGetValue(koszyk.AdresKoszykaId, out var nowyId))
                    continue;
                // idsKoszyki keeps a cart from being updated twice if the query returns it more
                // than once.
                if (idsKoszyki.Contains(koszyk.Id))
                    continue;

                idsKoszyki.Add(koszyk.Id);
                Calosc.DostepDane.DbORM.ExecuteNonQuery($"UPDATE Koszyk SET AdresId = {nowyId} WHERE Id = {koszyk.Id}");
            }


            //UAKTUALNIENIE ADRESY KLIENTA
            var adresyKlienta = Calosc.DostepDane.DbORM.SqlList<KlientAdres>("SELECT * FROM KlientAdres where AdresId < 0");
            // "Adres" is passed as the nested object field, but that object's Id is rewritten only
            // when T is Zamowienie, so for KlientAdres only AdresId changes.
            PoprawIZaktualizujObiekty(adresyKlienta, adresyDoAktualizacji, "AdresId", "Adres");

            //USUNIĘCIE STARYCH ADRESÓW
            if (adresyDoAktualizacji.Any())
            {
                var listaAdresyDoUsuniecia = adresyDoAktualizacji.Keys.ToList();
                var standardowaIloscProduktow = 20;
                while (listaAdresyDoUsuniecia.Count > 0)
                {
                    // Each delete takes at most 20 Ids; 45 old Ids are deleted as 20, 20 and 5.
                    IEnumerable<long> wykonajneZapytanie = listaAdresyDoUsuniecia.Count <= standardowaIloscProduktow ? listaAdresyDoUsuniecia : listaAdresyDoUsuniecia.Take(standardowaIloscProduktow);

                    Calosc.DostepDane.DbORM.ExecuteNonQuery($"delete Adres where Id in ({string.Join(", ", wykonajneZapytanie)})");
                    listaAdresyDoUsuniecia.RemoveRange(0, listaAdresyDoUsuniecia.Count > standardowaIloscProduktow ? standardowaIloscProduktow : listaAdresyDoUsuniecia.Count);
                }
            }
        }
        /// <summary>
        /// Reads the address Id property by name through TypeAccessor, replaces it from the map,
        /// and saves each object once, keyed by its Id.
        /// </summary>
        private void PoprawIZaktualizujObiekty<T>(List<T> obiekty, Dictionary<long, long> slownikStarychINowychKluczy, string poleAdresuId, string poleAdresuObiekt = null) where T : class, new()
        {
            var accesor = TypeAccessor.Create(typeof(T));
            TypeAccessor accesorAdres = null;
            var listaId = new HashSet<object>();
            if (typeof(T) == typeof(Zamowienie))
            {
                accesorAdres = TypeAccessor.Create(typeof(Adres));
            }

            var correctlyObject = new List<T>();
            foreach (var obiekt in obiekty)
            {
                // The property is read as a nullable long; objects where it is null are skipped.
                var staryKluczAdresu = (long?)accesor[obiekt, poleAdresuId];
                if (!staryKluczAdresu.HasValue)
                    continue;

                if (!slownikStarychINowychKluczy.TryGetValue(staryKluczAdresu.Value, out var nowyKluczAdres))
                    continue;
                accesor[obiekt, poleAdresuId] = nowyKluczAdres;
                // Ids are compared as objects; a repeated object still gets its field changed in
                // memory but is not added to the save list again.
                var idAktualnegoZamowienia = accesor[obiekt, "Id"];
                if (listaId.Contains(idAktualnegoZamowienia))
                    continue;

                correctlyObject.Add(obiekt);
                listaId.Add(idAktualnegoZamowienia);

                if (accesorAdres == null || string.IsNullOrEmpty(poleAdresuObiekt))
                    continue;

                // The nested address is cast to AdresKlientaTmp and given the new key before it is
                // written back to the object.
                var adres = (AdresKlientaTmp)accesor[obiekt, poleAdresuObiekt];
                accesorAdres[adres, "Id"] = nowyKluczAdres;
                accesor[obiekt, poleAdresuObiekt] = adres;
            }
            if (correctlyObject.Any())
                Calosc.DostepDane.SaveAll_UzupelnijKlucze(correctlyObject);
        }

        private enum TypAdresuTMP
        {
            Jednorazowy = 2,
            Wysylki = 5
        }
        /// <summary>
        /// Extends Adres with an address type and a customer address Id; it serves as the cast
        /// target for the nested address.
        /// </summary>
        private class AdresKlientaTmp : Adres
        {
            public TypAdresuTMP TypAdresu { get; set; }
            public long IdAdresuKlienta { get; set; }
        }
        /// <summary>
        /// Extends KoszykBll with the aliased column from the cart query.
        /// </summary>
        private class KoszykBllTemp : KoszykBll
        {
            public long AdresKoszykaId { get; set; }
        }
    }
}
