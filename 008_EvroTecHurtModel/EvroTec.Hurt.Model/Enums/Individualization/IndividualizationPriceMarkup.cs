/*
 * Product individualization settings: whether a price markup is charged once or for each element,
 * which kind of field the customer fills in, and how the individualization is applied.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums.Individualization
{
    public enum IndividualizationPriceMarkup
    {
        [FriendlyName("Stały")]
        Constant=10,
        [FriendlyName("Dla każdego elementu")]
        ForEachElement=20
    }

    public enum IndividualizationType
    {
        [FriendlyName("Pole z wyborem cech na podstawie atrybutu")]
        Attribute = 1,
        [FriendlyName("Pole tekstowe")]
        Input = 10,
        [FriendlyName("Pole plikowe")]
        File = 20,
        [FriendlyName("Pole checkbox")]
        Checkbox = 30,
        [FriendlyName("Pole z wyborem produktów")]
        Products = 40,
        [FriendlyName("Pole z wyborem produktów z cenami klienta")]
        ProductsWithClientPrice = 50,
        /// <summary>
        /// These last three members have no FriendlyName, unlike the members above.
        /// </summary>
        Feature = 60,
        BaseProductOnList = 70,
        BaseProductOnListColor = 80,
    }

    public enum IndividualizationWay
    {
        Group = 1,
        Individual = 10,
        /// <summary>
        /// OnOrders has no explicit value, so it takes 11, one past Individual.
        /// </summary>
        OnOrders
    }
}
