using EvroTec.Hurt.Liquid.Interfaces;

namespace EvroTec.Hurt.Model.LiquidModels.Web.BasketItemModelLiquidFake
{
    public class BasicIndividualizationLiquid : ILiquidModel
    {
        public long Id { get; set; }
        public string Description { get; set; }
    }
}
