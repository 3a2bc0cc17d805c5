using System;
using System.Linq;
using EvroTec.Hurt.Core.BLL.Exceptions;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.Parametry;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using Unity;

namespace EvroTec.Hurt.Example
{
    /// <summary>
    /// Część "adres": koszyk klienta z produktem i wybranym adresem dostawy, który sprawdza reguła koszyka ZewnetrznyWalidatorAdresuKoszyka
    /// walidatorem wybranym w jej zadaniu (TNT albo FedEx); wypisuje komunikaty koszyka i próbuje go sfinalizować,
    /// potem wybiera adres poprawiony i finalizuje koszyk ponownie.
    /// Użycie: adres [Id klienta] [Id adresu] [Id adresu poprawionego] [Id produktu] (domyślnie: 1 1 2 1)
    /// </summary>
    public static class Adres
    {
        public static void Uruchom(IUnityContainer kontener, string[] args)
        {
            string Arg(int i, string domyslny) => args.Length > i ? args[i] : domyslny;
            var koszyki = kontener.Resolve<IKoszykiDostep>();
            var klient = kontener.Resolve<IClientManager>().Pobierz(long.Parse(Arg(0, "1")), null);
            if (klient == null)
            {
                Console.WriteLine("Brak klienta o Id " + Arg(0, "1") + " - wstaw wiersze z README i uruchom ponownie.");
                return;
            }

            var koszyk = koszyki.GetBasket(klient, koszyki.StworzNowyKoszyk(klient, "Adres"));
            koszyki.SprawdzIDodajProduktDoKoszyka(new[] { new ParametryDodawaniaProduktuDoKoszyka { IdProduktu = long.Parse(Arg(3, "1")), Ilosc = 1, IdJednostki = 1, TypPozycji = TypPozycjiKoszyka.Standardowy } },
                koszyk, klient, klient.JezykId);
            if (Finalizuj(koszyki, WybierzAdres(koszyki, koszyk, klient, long.Parse(Arg(1, "1"))), klient))
            {
                return;
            }
            Finalizuj(koszyki, WybierzAdres(koszyki, koszyk, klient, long.Parse(Arg(2, "2"))), klient);
        }

        /// <summary> Zapisuje adres koszyka i wypisuje koszyk z komunikatami, tak jak zwraca go GetBasket. </summary>
        private static KoszykBll WybierzAdres(IKoszykiDostep koszyki, KoszykBll koszyk, IKlient klient, long adresId)
        {
            koszyk.AdresId = adresId;
            koszyki.UaktualnijKoszyk(koszyk, klient, false);
            koszyk = koszyki.GetBasket(klient, koszyk.Id);
            Console.WriteLine($"Koszyk {koszyk.Id} klienta {klient.Id}, adres {adresId}: {koszyk.Adres?.PostalCode} {koszyk.Adres?.City} {koszyk.Adres?.Country?.Symbol}; można finalizować: {koszyk.MoznaFinalizowacKoszyk}");
            foreach (var komunikat in koszyk.Komunikaty ?? Enumerable.Empty<Model.Web.Komunikat>())
            {
                Console.WriteLine($"  [{komunikat.Rodzaj}] {komunikat.Wiadomosc}");
            }
            return koszyk;
        }

        private static bool Finalizuj(IKoszykiDostep koszyki, KoszykBll koszyk, IKlient klient)
        {
            try
            {
                Console.WriteLine($"Finalizacja: {koszyki.FinalizacjaKoszyka(koszyk, klient, null, out var id)}, zamówienie {id}");
                return true;
            }
            catch (ExceptionKoszykiDostep ex)
            {
                Console.WriteLine($"Finalizacja odrzucona: {ex.Message}");
                return false;
            }
        }
    }
}
