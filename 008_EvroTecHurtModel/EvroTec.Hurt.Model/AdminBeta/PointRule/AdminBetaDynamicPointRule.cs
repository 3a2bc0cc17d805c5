/*
 * Pairs a point rule's System.Type with the FriendlyNameAttribute instance that names it.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using System;

namespace EvroTec.Hurt.Model.AdminBeta.PointRule
{
    public class AdminBetaDynamicPointRule
    {
        public Type RuleType { get; set; }

        public FriendlyNameAttribute FriendlyNameAttribute { get; set; }
    }
}
