/*
 * Queries the Produkt table through a filter object that the caller configures with an action. One
 * query lists products, and the other sums each product's stock from ProduktStan, optionally
 * limited to chosen warehouses. Both methods return the exact SQL they ran through an out
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.IncludeOptions;
using EvroTec.Hurt.Core.Contracts.Repositories;
using EvroTec.Hurt.Core.Filters;
using EvroTec.Hurt.Model.Contracts.DTOs;

namespace EvroTec.Hurt.Core.Repositories
{
    /// <summary>
    /// Produkty z tabeli Produkt; cechy produktów w ProduktCecha, stany w ProduktStan (produkt, magazyn, stan).
    /// </summary>
    public class ProductRepo : IProductRepo
    {
        private readonly IDbConnection polaczenie;

        public ProductRepo(IDbConnection polaczenie)
        {
            this.polaczenie = polaczenie;
        }

        public ProductDto[] GetProducts(Action<IFilterProductDb> filter, ProductIncludeOption includeOption, out string explainedQuery)
        {
            // The filter's Where text and Parametry are appended to the query below.
            var filtr = Filtr(filter);
            // The same string is both executed and handed back, so the caller sees exactly what
            // ran.
            explainedQuery = "SELECT p.Id, p.Nazwa AS Name, p.Kod AS Symbol, p.KodKreskowy AS Ean, p.Widoczny AS Visible FROM Produkt p" + filtr.Where + " ORDER BY p.Id";
            return polaczenie.SqlList<ProductDto>(explainedQuery, filtr.Parametry).ToArray();
        }

        public Dictionary<long, double> GetProductsStock(Action<IFilterProductDb> filter, out string explainedQuery, int[] warehouseIds)
        {
            var filtr = Filtr(filter);
            string magazyny = "";
            // When warehouseIds is null or empty, no warehouse condition is added and stock is
            // summed over every warehouse.
            if (warehouseIds != null && warehouseIds.Length > 0)
            {
                // One named parameter is generated per warehouse. For example, {3, 7} gives " AND
                // s.MagazynId IN (@magazyn0, @magazyn1)", and the loop below sets magazyn0 = 3 and
                // magazyn1 = 7 in the filter's parameters.
                magazyny = " AND s.MagazynId IN (" + string.Join(", ", warehouseIds.Select((id, i) => "@magazyn" + i)) + ")";
                for (int i = 0; i < warehouseIds.Length; i++)
                {
                    filtr.Parametry["magazyn" + i] = warehouseIds[i];
                }
            }
            // The correlated subquery sums stock for each product. COALESCE turns a product with
            // no ProduktStan rows, or none in the chosen warehouses, into 0 instead of null.
            explainedQuery = "SELECT p.Id AS ProduktId, COALESCE((SELECT SUM(s.Stan) FROM ProduktStan s WHERE s.ProduktId = p.Id" + magazyny + "), 0) AS Stan FROM Produkt p" + filtr.Where;
            // The result is keyed by product Id. A repeated Id in the result would make
            // ToDictionary throw.
            return polaczenie.SqlList<StanProduktu>(explainedQuery, filtr.Parametry).ToDictionary(x => x.ProduktId, x => x.Stan);
        }

        /// <summary>
        /// This is a mapping target whose property names match the ProduktId and Stan aliases in
        /// the stock query.
        /// </summary>
        private class StanProduktu
        {
            public long ProduktId { get; set; }

            public double Stan { get; set; }
        }

        private static FilterProductDb Filtr(Action<IFilterProductDb> filter)
        {
            var filtr = new FilterProductDb();
            // A null action leaves the filter at its constructed defaults.
            filter?.Invoke(filtr);
            return filtr;
        }
    }
}
