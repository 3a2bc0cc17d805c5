/*
 * Defines one query: for a client ID it returns the array of baskets that client has in
 * acceptance.
 */
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.Basket;

namespace EvroTec.Hurt.Core.Contracts.Repositories.Basket
{
    public interface IBasketAcceptanceRepo
    {
        BasketInAcceptanceDto[] GetBasketsInAcceptanceForClient( long clientId );
    }
}
