/*
 * Kind of sales target: overall sales by value, one product's sales by quantity, or sales of
 * products with a given feature by value.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums.EmployeeSalesTarget
{
    public enum TargetType
    {
        [FriendlyName("Sprzedaż ogólna według wartości")]
        GeneralSales = 1,
        [FriendlyName("Sprzedaż produktu według ilości")]
        ProductSales = 2,
        [FriendlyName("Sprzedaż produktów o określonej cesze według wartości")]
        FeatureSales = 3
    }
}
