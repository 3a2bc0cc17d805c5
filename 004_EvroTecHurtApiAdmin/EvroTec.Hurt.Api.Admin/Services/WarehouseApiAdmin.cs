/*
 * Implements warehouse administration over the api3/warehouse route and keeps an in-memory copy of
 * the last read. Pobierz fetches into _magazyny on first use and returns that copy until a write
 * runs. Usun, Aktualizuj and Dodaj each send their request and then clear the copy, so the next
 * Pobierz fetches again. PobierzSymboleMagazynow reads through Pobierz.
 */
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Warehouse;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class WarehouseApiAdmin : WarehouseApiCustomer, IWarehouseApiAdmin
    {
        /// <summary>
        /// Null means not loaded. The array itself is returned to callers, so any change a caller
        /// makes to it is seen by later reads.
        /// </summary>
        private WarehouseApi[] _magazyny;

        public WarehouseApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {

        }
        public void Usun(HashSet<int> idMagazynow)
        {
            _evrotecExecutor.Delete<int>("api3/warehouse", idMagazynow.ToList(), 1000);
            // The cache is cleared only after the executor call returns. If the call throws, the
            // previous copy stays in place.
            CzyscPamiecPodreczna();
        }

        public void Aktualizuj(IList<WarehouseApi> magazynyDoAktualizacji)
        {
            _evrotecExecutor.Put<WarehouseApi>("api3/warehouse", magazynyDoAktualizacji.ToList(), 100);
            CzyscPamiecPodreczna();
        }

        public void Dodaj(IList<WarehouseApi> magazynyDoDodania)
        {
            _evrotecExecutor.Post<WarehouseApi>("api3/warehouse", magazynyDoDodania.ToList(), 100);
            CzyscPamiecPodreczna();
        }

        public WarehouseApi[] Pobierz()
        {
            if (_magazyny == null)
            {
                _magazyny = _evrotecExecutor.Get<WarehouseApi>("api3/warehouse").Items.ToArray();
            }
            return _magazyny;
        }

        public HashSet<string> PobierzSymboleMagazynow()
        {
            // Only warehouses with ImportowacZErp set are used, and the data comes from the cached
            // copy.
            var magazyny = Pobierz().Where(x => x.ImportowacZErp).ToArray();
            var symbole = new HashSet<string>();
            foreach (var magazyn in magazyny)
            {
                // Each Symbol is split on '+'. For example, "A+B" and "B+C" give {A, B, C}, and
                // "A++B" also adds an empty string.
                foreach (var kodSymbol in magazyn.Symbol.Split('+'))
                {
                    symbole.Add(kodSymbol);
                }
            }
            return symbole;
        }

        private void CzyscPamiecPodreczna()
        {
            _magazyny = null;
        }
    }
}
