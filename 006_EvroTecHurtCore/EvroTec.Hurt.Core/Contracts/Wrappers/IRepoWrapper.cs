/*
 * Set of repositories that share one database connection, which RepoFactory opens for each
 * wrapper. As an IDisposable, the wrapper is disposed by its user once the work is done.
 */
using System;
using EvroTec.Hurt.Core.Contracts.Repositories;

namespace EvroTec.Hurt.Core.Contracts.Wrappers
{
    /// <summary>
    /// Zestaw repozytoriów na wspólnym połączeniu z bazą.
    /// </summary>
    public interface IRepoWrapper : IDisposable
    {
        ILanguageRepo Language { get; }

        ICurrencyRepo Currency { get; }

        ICountryRepo Country { get; }

        IBasketRepo Basket { get; }

        IBasketItemRepo BasketItem { get; }

        IProductRepo Product { get; }

        ISettingRepo Setting { get; }

        void SaveChanges();
    }
}
