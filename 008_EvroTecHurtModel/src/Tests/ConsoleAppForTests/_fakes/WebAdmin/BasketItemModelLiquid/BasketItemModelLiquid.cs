/*
 * Describes one basket item as an id, a name and its individualizations, held as an array of
 * BasicIndividualizationLiquid that stays null until a caller assigns it.
 */
using ServiceStack.Common.Utils;
using ServiceStack.DesignPatterns.Model;
using EvroTec.Hurt.Liquid.Interfaces;

namespace EvroTec.Hurt.Model.LiquidModels.Web.BasketItemModelLiquid
{
    public class BasketItemModelLiquid : ILiquidModel
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public BasicIndividualizationLiquid[] Individualizations { get; set; }
    }
}
