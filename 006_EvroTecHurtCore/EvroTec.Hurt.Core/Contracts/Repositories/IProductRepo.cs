using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.IncludeOptions;
using EvroTec.Hurt.Model.Contracts.DTOs;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    /// <summary>
    /// Produkty (tabela Produkt) i ich stany magazynowe.
    /// </summary>
    public interface IProductRepo
    {
        /// <summary> Produkty spełniające filtr; explainedQuery to wykonane zapytanie. </summary>
        ProductDto[] GetProducts(Action<IFilterProductDb> filter, ProductIncludeOption includeOption, out string explainedQuery);

        /// <summary> Stan każdego produktu spełniającego filtr: suma z podanych magazynów (brak magazynów - ze wszystkich). </summary>
        Dictionary<long, double> GetProductsStock(Action<IFilterProductDb> filter, out string explainedQuery, int[] warehouseIds);
    }
}
