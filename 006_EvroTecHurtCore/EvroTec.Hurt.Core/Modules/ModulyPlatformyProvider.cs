/*
 * Inserts ModulPlatformyBaza objects into the ModulPlatformy table through a TabelaObiektowModulow
 * over the given IQueryWrapper, storing each one's type, order, comment, active flag and the whole
 * object serialised as JSV. Every other IModulyPlatformyProvider member is implemented explicitly
 * and throws NotSupportedException.
 */
using EvroTec.Hurt.Core.Contracts.Modules;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Moduly;
using System.Collections.Generic;
using System;

namespace EvroTec.Hurt.Core.Modules
{
    /// <summary>
    /// Moduły platformy zapisane w tabeli ModulPlatformy (s61_005 przenosi je tam z Zadanie).
    /// </summary>
    public class ModulyPlatformyProvider : IModulyPlatformyProvider
    {
        private readonly TabelaObiektowModulow moduly;

        public ModulyPlatformyProvider(IQueryWrapper baza)
        {
            moduly = new TabelaObiektowModulow(baza, "ModulPlatformy");
        }

        public void DodajModulyPlatformy(ModulPlatformyBaza[] modulyDoDodania)
        {
            foreach (var m in modulyDoDodania)
            {
                // Each insert reads the table's current MAX(Id) first, so the modules are numbered
                // one after another in array order and m.Id ends up equal to the stored row Id. An
                // empty array writes nothing; a null array throws at the foreach.
                m.Id = moduly.Dodaj(m, m.TypModulu, m.KolejnoscModulu, m.Komentarz, m.Aktywny);
            }
        }

        #region Niewołane przez zadania tego wydania

        void IModulyPlatformyProvider.DodajModulPlatformy(ModulPlatformyBaza taskBaza) => throw new NotSupportedException();
        bool IModulyPlatformyProvider.WlaczonyModulDoTlumaczeniaPolProduktu() => throw new NotSupportedException();
        ModulPlatformyBaza[] IModulyPlatformyProvider.PobierzAktywneModulyPlatformy() => throw new NotSupportedException();
        void IModulyPlatformyProvider.ZaktualizujCzasyUruchomienia(int modulId, DateTime dataOstatniegoUruchomieniaStart, DateTime dataOstatniegoUruchomieniaKoniec) => throw new NotSupportedException();
        void IModulyPlatformyProvider.DodajDomyslne() => throw new NotSupportedException();
        ITranslateProductsModule[] IModulyPlatformyProvider.PobierzAktywneModulyPlatfromyDoTlumaczneniaPolProduktu() => throw new NotSupportedException();

        #endregion
    }
}
