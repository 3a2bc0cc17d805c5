/*
 * Separates a client's main address (1) from a basket address (10); zero is unnamed.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
    public enum AddressType
    {
        [FriendlyName("Główny adres klienta")] MainAddress = 1,
        [FriendlyName("Adres koszyka")] BasketAddress = 10
    }
}
