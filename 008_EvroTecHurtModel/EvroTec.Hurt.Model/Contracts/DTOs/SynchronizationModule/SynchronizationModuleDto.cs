/*
 * Describes a synchronization module by its .NET type, with active, deleted and forced-start
 * flags, an order, named dynamic parameters, block reasons, a comment, last run times and an
 * optional working window. The second class carries only the id and the last run times.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using static EvroTec.Hurt.Model.Extensions.ListExtensions;

namespace EvroTec.Hurt.Model.Contracts.DTOs.SynchronizationModule
{
    public class SynchronizationModuleDto
    {
        public int Id { get; set; }
        public Type ModuleType { get; set; }
        public bool Active { get; set; }
        public Dictionary<string, object> DynamicParameters { get; set; }
        public int ModuleOrder { get; set; }
        public bool Deleted { get; set; }
        public string BlockedReasons { get; set; }
        public string Comment { get; set; }
        public bool ForceStartOnNextSync { get; set; }

        public DateTime LastRunStart { get; set; }
        public DateTime LastRunEnd { get; set; }
        /// <summary>
        /// Both bounds are nullable, so a module can have either bound unset, and no range is
        /// enforced here.
        /// </summary>
        public int? CanWorkFrom { get; set; }
        public int? CanWorkTo { get; set; }
    }

    public class SynchronizationModuleRunInfoDto
    {
        public int Id { get; set; }
        public DateTime LastRunStart { get; set; }
        public DateTime LastRunEnd { get; set; }
    }
}
