/*
 * Pairs a basket rule Type with its FriendlyNameAttribute and a GrupaRegulyKoszyka value, and
 * holds only settable properties.
 */
using System;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.AdminBeta.BasketRule
{
    public class AdminBetaDynamicBasketRule
    {
        public Type RuleType { get; set; }
        public FriendlyNameAttribute FriendlyNameAttribute { get; set; }
        public GrupaRegulyKoszyka RuleGroup { get; set; }
    }
}
