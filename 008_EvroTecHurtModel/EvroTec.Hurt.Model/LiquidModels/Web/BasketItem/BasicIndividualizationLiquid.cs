/*
 * Liquid model of one individualization on a basket line: its id, its description and a
 * string-to-string map of product features.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Liquid.Interfaces;

namespace EvroTec.Hurt.Model.LiquidModels.Web.BasketItem
{
    public class BasicIndividualizationLiquid : ILiquidModel
    {
        public long Id { get; set; }

        public string Description { get; set; }

        public Dictionary<string, string> FeaturesProduct { get; set; }
    }
}
