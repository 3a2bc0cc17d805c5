using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Model.AtrybutyKlas;
using System;

namespace EvroTec.Hurt.Model.AdminBeta.SynchronizationTask.Module
{
    /// <summary>
    /// Pairs a synchronization module's C# type with its friendly-name attribute and the
    /// synchronization task types the module is assigned to.
    /// </summary>
    public class AdminBetaDynamicSynchronizationModule
    {
        /// <summary>
        /// Typ modułu w C#
        /// </summary>
        public Type ModuleType { get; set; }

        /// <summary>
        /// Atrybut przyjaznej nazwy modułu
        /// </summary>
        public FriendlyNameAttribute FriendlyNameAttribute { get; set; }

        /// <summary>
        /// Do jakiego typu zadania moduł jest przypisany
        /// </summary>
        public SynchronizationTaskType[] SynchronizationTaskTypes { get; set; }
    }
}
