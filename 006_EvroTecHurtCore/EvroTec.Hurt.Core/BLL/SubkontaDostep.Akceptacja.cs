using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model;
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

            var ilosc = _dataAccess.Pobierz<AkceptacjaKoszykow>().Count(x => poziomyKlienta.Contains(x.SzablonAkceptacjiPoziomyId));
            return ilosc > 0 ? ilosc : (int?)null;
        }

        /// <summary>
        /// Gdy koszyk wymaga akceptacji, zapisuje go do akceptacji na podanym poziomie; zwraca, czy wysłano go do akceptacji
        /// </summary>
        private bool AkceptujIUaktualnijKoszyk(KoszykBll koszyk, IKlient aktualnyKlient, bool doAkceptacji, SzablonAkceptacjiPoziomy poziom)
        {
            if (!doAkceptacji)
            {
                return false;
            }

            _dataAccess.AktualizujPojedynczy(new AkceptacjaKoszykow { KoszykId = koszyk.Id, SzablonAkceptacjiPoziomyId = poziom.Id }, aktualnyKlient);
            _slownikKlientowZAkceptacja.Clear();
            return true;
        }
    }
}
