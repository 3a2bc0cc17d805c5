/*
 * Contract for filling one part of a KoszykBll for the basket's client with each call;
 * BasketBuilder is the implementation.
 */
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.Builders
{
    /// <summary>
    /// Uzupełnia koszyk o pozycje, adres, dostawy i płatności dla klienta koszyka.
    /// </summary>
    public interface IBasketBuilder
    {
        void BasketItems(KoszykBll basket, IKlient basketClient);

        void Address(KoszykBll basket, IKlient basketClient);

        void AddressValidator(KoszykBll basket, IKlient basketClient);

        void Deliveries(KoszykBll basket, IKlient basketClient);

        /// <summary>
        /// Delivery picks from the list that Deliveries set, Payment picks from Payments, and
        /// PaymentName reads Payment, so those calls must come first.
        /// </summary>
        void Delivery(KoszykBll basket, IKlient basketClient);

        void Payments(KoszykBll basket, IKlient basketClient);

        void Payment(KoszykBll basket, IKlient basketClient);

        void PaymentName(KoszykBll basket, IKlient basketClient);
    }
}
