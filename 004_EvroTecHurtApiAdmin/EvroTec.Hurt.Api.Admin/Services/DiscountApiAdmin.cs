/*
 * Admin maintenance of discounts on the api3/discount route: PobierzRabaty reads the list, and the
 * other methods remove, add or update batches through the executor inherited from the customer
 * discount service.
 */
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Discount;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class DiscountApiAdmin : DiscountApiCustomer, IDiscountApiAdmin
    {
        public DiscountApiAdmin(IEvrotecApiExecutor executor) : base(executor) { }

        public List<DiscountApi> PobierzRabaty()
        {
            // Returns the Items list as received, with no keying by Id, so duplicates pass through
            // unchanged.
            return _evrotecExecutor.Get<DiscountApi>("api3/discount").Items;
        }

        public void UsunRabaty(HashSet<long> idRabatowDoUsuniecia)
        {
            // Ids from the HashSet are distinct; they are copied into a list before the delete.
            _evrotecExecutor.Delete<long>("api3/discount", idRabatowDoUsuniecia.ToList());
        }

        public void DodajRabaty(IList<DiscountApi> rabatyDoDodania)
        {
            // ToList copies the caller's IList into a new List before posting; an empty input
            // still makes the call.
            _evrotecExecutor.Post<DiscountApi>("api3/discount", rabatyDoDodania.ToList());
        }

        public void AktualizujRabaty(IList<DiscountApi> rabatyDoAktualizacji)
        {
            _evrotecExecutor.Put<List<DiscountApi>>("api3/discount", rabatyDoAktualizacji.ToList());
        }
    }
}
