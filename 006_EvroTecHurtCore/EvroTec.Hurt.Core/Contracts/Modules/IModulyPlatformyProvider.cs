/*
 * Declares the contract for platform modules. It covers adding them singly, in bulk or as
 * defaults, reading the active ones, and storing the start and end times of a module's last run.
 */
using EvroTec.Hurt.Model.Moduly;
using System;

namespace EvroTec.Hurt.Core.Contracts.Modules
{
    public interface IModulyPlatformyProvider
    {
        void DodajModulPlatformy(ModulPlatformyBaza taskBaza);
        bool WlaczonyModulDoTlumaczeniaPolProduktu();
        ModulPlatformyBaza[] PobierzAktywneModulyPlatformy();
        void ZaktualizujCzasyUruchomienia(int modulId, DateTime dataOstatniegoUruchomieniaStart, DateTime dataOstatniegoUruchomieniaKoniec);
        void DodajModulyPlatformy(ModulPlatformyBaza[] modulyDoDodania);
        void DodajDomyslne();
        /// <summary>
        /// Returns active modules typed as ITranslateProductsModule, each exposing an Id and
        /// TranslateProducts.
        /// </summary>
        ITranslateProductsModule[] PobierzAktywneModulyPlatfromyDoTlumaczneniaPolProduktu();
    }
}
