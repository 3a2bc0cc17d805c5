/*
 * One item's import status: a name, a description and a KomunikatRodzaj value as StatusType.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Cart
{
    public class CartItemImportStatus
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public KomunikatRodzaj StatusType { get; set; }
    }
}
