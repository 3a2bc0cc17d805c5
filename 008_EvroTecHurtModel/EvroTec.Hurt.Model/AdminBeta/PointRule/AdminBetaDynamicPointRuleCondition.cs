/*
 * Pairs a point rule condition's System.Type with the FriendlyNameAttribute instance that names
 * it.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using System;

namespace EvroTec.Hurt.Model.AdminBeta.PointRule
{
    public class AdminBetaDynamicPointRuleCondition
    {
        public Type ConditionType { get; set; }

        public FriendlyNameAttribute FriendlyNameAttribute { get; set; }
    }
}
