/*
 * Declares one lookup of BasketInAcceptanceDto entries for a client id and a language id.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Basket;
using EvroTec.Hurt.Model.Contracts.DTOs.Basket;

public interface IBasketAcceptanceProvider
{
    BasketInAcceptanceDto[] GetBasketsInAcceptanceForClient(long clientId, int languageId);
}
