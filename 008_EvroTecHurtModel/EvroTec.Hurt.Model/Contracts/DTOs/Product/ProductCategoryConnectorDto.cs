/*
 * Links one product id to one category id; a negative value in either id marks the link as
 * manually added.
 */
using EvroTec.Hurt.Model.Interfaces.Sync;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Product
{
    public class ProductCategoryConnectorDto:ISynchronizableObject
    {
        public long CategoryId { get; set; }
        public long ProductId { get; set; }

        public bool IsManuallyAdded()
        {
            return CategoryId < 0 || ProductId < 0;
        }
    }
}
