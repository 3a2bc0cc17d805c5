/*
 * Pairs a module's System.Type with the FriendlyNameAttribute instance that describes it; both are
 * null until they are set.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Interfaces;
using System;

namespace EvroTec.Hurt.Model.AdminBeta.PlatformModule
{
    public class AdminBetaPlatformModuleType
    {
        public Type ModuleType { get; set; }

        public FriendlyNameAttribute FriendlyNameAttribute { get; set; }
    }
}
