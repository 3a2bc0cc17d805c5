/*
 * Pairs a module Type with its FriendlyNameAttribute and holds no logic of its own.
 */
using System;
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.AdminBeta.ActionOnClientProducts
{
	public class AdminBetaActionOnClientProductsType
    {
        public Type ModuleType { get; set; }
        public FriendlyNameAttribute FriendlyNameAttribute { get; set; }
    }
}
