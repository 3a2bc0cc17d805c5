/*
 * Pairs a basket rule condition Type with its FriendlyNameAttribute and holds no logic of its own.
 */
using System;
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.AdminBeta.BasketRule
{
    public class AdminBetaDynamicBasketRuleCondition 
    {
        public Type ConditionType { get; set; }
        public FriendlyNameAttribute FriendlyNameAttribute { get; set; }
    }
}
