using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BLL
{
    public partial class SubkontaDostep
    {
        /// <summary>
        /// Liczba koszyków czekających na akceptację klienta (na poziomach akceptacji, na których jest); null, gdy nie ma żadnego
        /// </summary>
        private int? PobierzKlientowZAkceptacjaKoszykow(long idKlienta)
        {
            var poziomyKlienta = new HashSet<int>(_dataAccess.Pobierz<SzablonAkceptacjiPoziomy>()
                .Where(x => x.Klienci != null && x.Klienci.Contains(idKlienta))
                .Select(x => x.Id));

            if (!poziomyKlienta.Any())
            {
                return null;
            }

            var ilosc = _dataAccess.Pobierz<AkceptacjaKoszykow>().Where(x => poziomyKlienta.Contains(x.SzablonAkceptacjiPoziomyId)).Select(x => x.KoszykId).Distinct().Count();
            return ilosc > 0 ? ilosc : (int?)null;
        }

        /// <summary>
        /// Koszyk, który czekał na akceptację aktualnego klienta, dostaje status zaakceptowanego przez niego. Gdy koszyk (dalej)
        /// wymaga akceptacji, zapisuje go do akceptacji każdemu klientowi podanego poziomu; zwraca, czy wysłano go do akceptacji.
        /// </summary>
        private bool AkceptujIUaktualnijKoszyk(KoszykBll koszyk, IKlient aktualnyKlient, bool doAkceptacji, SzablonAkceptacjiPoziomy poziom)
        {
            if (koszyk.KlienciMogacyAkceptowacKoszyk != null && koszyk.KlienciMogacyAkceptowacKoszyk.Contains(aktualnyKlient.Id))
            {
                koszyk.SetStatus(StatusKoszyka.ZaakceptowaneZamowienie, aktualnyKlient.Id);
            }

            koszyk.KlienciMogacyAkceptowacKoszyk = doAkceptacji ? poziom.Klienci.ToList() : new List<long>();
            if (!doAkceptacji)
            {
                return false;
            }

            _dataAccess.AktualizujListe(poziom.Klienci.Select(klientId => new AkceptacjaKoszykow
            {
                Id = new AkceptacjaKoszykow().WygenerujIdAkceptacji(koszyk.Id, klientId),
                KoszykId = koszyk.Id,
                KlientId = klientId,
                SzablonAkceptacjiPoziomyId = poziom.Id
            }), aktualnyKlient);
            _slownikKlientowZAkceptacja.Clear();
            return true;
        }
    }
}
