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
            Basket = new BasketRepo(polaczenie);
            BasketItem = new BasketItemRepo(polaczenie);
        }

        public ILanguageRepo Language { get; }

        public ICurrencyRepo Currency { get; }

        public ICountryRepo Country { get; }

        public IProductRepo Product { get; }

        public ISettingRepo Setting { get; }

        public IBasketRepo Basket { get; }

        public IBasketItemRepo BasketItem { get; }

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
