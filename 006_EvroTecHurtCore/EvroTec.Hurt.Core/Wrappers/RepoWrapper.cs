using System;
using System.Data;
using EvroTec.Hurt.Core.Contracts.Repositories;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.Repositories;

namespace EvroTec.Hurt.Core.Wrappers
{
    /// <summary>
    /// Repozytoria na jednym połączeniu z bazą; wrapper przejmuje połączenie i zamyka je w Dispose.
    /// </summary>
    public class RepoWrapper : IRepoWrapper
    {
        private readonly IDbConnection polaczenie;

        public RepoWrapper(IDbConnection polaczenie)
        {
            this.polaczenie = polaczenie;
            Language = new LanguageRepo(polaczenie);
            Currency = new CurrencyRepo(polaczenie);
            Country = new CountryRepo(polaczenie);
            Product = new ProductRepo(polaczenie);
            Setting = new SettingRepo(polaczenie);
        }

        public ILanguageRepo Language { get; }

        public ICurrencyRepo Currency { get; }

        public ICountryRepo Country { get; }

        public IProductRepo Product { get; }

        public ISettingRepo Setting { get; }

        /// <summary> Koszyki są zapisywane przez silnik koszyka; repozytorium koszyków nie ma jeszcze implementacji. </summary>
        public IBasketRepo Basket => throw new NotSupportedException("Repozytorium koszyków (IBasketRepo) nie ma implementacji w tym wydaniu.");

        /// <summary> Pozycje koszyków - jak wyżej. </summary>
        public IBasketItemRepo BasketItem => throw new NotSupportedException("Repozytorium pozycji koszyków (IBasketItemRepo) nie ma implementacji w tym wydaniu.");

        /// <summary>
        /// Repozytoria zapisują od razu, nie ma nic do zapisania.
        /// </summary>
        public void SaveChanges()
        {
        }

        public void Dispose()
        {
            polaczenie.Dispose();
        }
    }
}
