/*
 * Extends IDiscountApiCustomer with DiscountApi bulk members. PobierzRabaty returns a list,
 * DodajRabaty and AktualizujRabaty take lists, and UsunRabaty takes a HashSet of long ids, so a
 * repeated id appears only once.
 */
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.SdkModel.Discount;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IDiscountApiAdmin : IDiscountApiCustomer
    {
        List<DiscountApi> PobierzRabaty();
        void UsunRabaty(HashSet<long> discountsToDeleteIds);
        void DodajRabaty(IList<DiscountApi> rabatyDoAktualizacji);
        void AktualizujRabaty(IList<DiscountApi> rabatyDoAktualizacji);
    }
}
