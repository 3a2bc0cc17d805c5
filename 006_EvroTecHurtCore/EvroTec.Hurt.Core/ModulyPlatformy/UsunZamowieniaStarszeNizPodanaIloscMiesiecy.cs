/*
 * Deletes old orders and then unused negative-id addresses, using two raw SQL statements run
 * through the ORM connection. Each cutoff is the current date minus a configured period, truncated
 * to midnight. WykonajIZwrocKomunikaty deletes orders first, so an address whose last order was
 * just deleted can already count as having no order in the same run. Both steps append to one
 * shared log passed by ref.
 */
using System;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Web;


namespace EvroTec.Hurt.Core.ModulyPlatformy
{
    [FriendlyName(FriendlyName = "Usuwanie zamowien starszych niz podana ilosc miesiecy oraz adresow nieuzywanych w zamowieniach")]
    public class UsunZamowieniaStarszeNizPodanaIloscMiesiecy : ModulPlatformy
    {
        [WidoczneListaAdmin]
        [FriendlyName("Czy usuwać tylko adresy jednorazowe", "Domyślnie tylko jednorazowe")]
        public bool OnlyOneTimeAddress { get; set; } = true;

        public UsunZamowieniaStarszeNizPodanaIloscMiesiecy()
        {
            IloscMiesiecyPoKtorychZamowieniaZostanaUsuniete = 3;
            IloscDniPoKtorychUsuwamyNieUzywaneAdresy = 7;
        }

        [WidoczneListaAdmin]
        [FriendlyName("Jak stare powinny byc zamowienia, aby zostaly usuniete ", "Domyślnie 3 miesiace")]
        public int IloscMiesiecyPoKtorychZamowieniaZostanaUsuniete { get; set; }

        [WidoczneListaAdmin]
        [FriendlyName("Po jakim czasie usuwać adresy nieużywane (ilość dni od dodania)", "Domyślnie jednorazowe")]
        public int IloscDniPoKtorychUsuwamyNieUzywaneAdresy { get; set; }


        public void UsunZamowienia(ref KomunikatyLog komunikaty)
        {
            DateTime date = DateTime.Now;
            // For example, a run at 15:30 on 31 May with 3 months gives 28 or 29 February, because
            // AddMonths clamps to the month's last day. .Date then drops the time, so orders
            // created before that midnight are deleted.
            date = date.AddMonths(IloscMiesiecyPoKtorychZamowieniaZostanaUsuniete * -1);

            DateTime result = date.Date;
            komunikaty.Add(new Komunikat($"Usuwanie zamówień gdzie data utworzenia < {result}.", Model.Enums.KomunikatRodzaj.Powodzenie));

            string sql = "DELETE FROM ZAMOWIENIE where ZAMOWIENIE.DATAUTWORZENIA < @data";

            var _ = Calosc.DostepDane.DbORM.ExecuteSql(sql, new { data = result });
        }

        public void UsunAdresy(ref KomunikatyLog komunikaty)
        {
            DateTime date = DateTime.Now;
            date = date.AddDays(IloscDniPoKtorychUsuwamyNieUzywaneAdresy * -1);

            DateTime result = date.Date;
            // When OnlyOneTimeAddress is true, the same condition is added both to the outer
            // address filter and to the KlientAdres subquery. When it is false, both places get an
            // empty string.
            string onlyOneTimeSqlQueryPart = OnlyOneTimeAddress ? "and OneTimeAddress = 1" : "";
            string komunikat = OnlyOneTimeAddress ? "Usuwanie adresów jednorazowych" : "Usuwanie adresów" + $" - stworzonych do dnia: {result}";
            komunikaty.Add(new Komunikat(komunikat, Model.Enums.KomunikatRodzaj.Powodzenie));

            // An address is deleted only if its id is negative, it was added before the cutoff, no
            // order references it through adresId, and its id does not appear in the KlientAdres
            // subquery.
            string sql = $@"delete from Adres where id in (select adres.Id from Adres adres left join KlientAdres lacznik on lacznik.AdresId = adres.Id left join Zamowienie zamowienie on zamowienie.adresId = adres.Id 
                left join (select distinct AdresId from KlientAdres where AdresId < 0 {onlyOneTimeSqlQueryPart}) inne on inne.AdresId = adres.Id
                where adres.id < 0 and adres.DataDodania < @data {onlyOneTimeSqlQueryPart} and zamowienie.Id is null and inne.AdresId is null)";

            var _ = Calosc.DostepDane.DbORM.ExecuteSql(sql, new { data = result });
        }

        public override KomunikatyLog WykonajIZwrocKomunikaty()
        {
            var komunikaty = new KomunikatyLog();
            UsunZamowienia(ref komunikaty);
            UsunAdresy(ref komunikaty);
            return komunikaty;
        }
    }
}
