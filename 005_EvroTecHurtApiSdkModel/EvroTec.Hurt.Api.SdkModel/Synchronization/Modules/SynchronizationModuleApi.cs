/*
 * Describes one synchronization module: its Type, whether it is active, its ModuleOrder, named
 * parameters of any type, the reasons it is blocked, and a comment.
 */
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.SdkModel.Synchronization.Modules
{
    public class SynchronizationModuleApi
    {
        public int Id { get; set; }
        public Type ModuleType { get; set; }
        public bool Active { get; set; }
        public Dictionary<string, object> DynamicParameters { get; set; }
        public int ModuleOrder { get; set; }
        public string BlockedReasons { get; set; }
        public string Comment { get; set; }        
    }
}
