/*
 * Describes one individualization of a basket item as a numeric id plus a description, and marks
 * it with ILiquidModel.
 */
using EvroTec.Hurt.Liquid.Interfaces;

namespace EvroTec.Hurt.Model.LiquidModels.Web.BasketItemModelLiquid
{
    public class BasicIndividualizationLiquid : ILiquidModel
    {
        public long Id { get; set; }
        public string Description { get; set; }
    }
}
