/*
 * Declares an empty base class for synchronization modules; it adds no members of its own.
 */
using Newtonsoft.Json;
using EvroTec.Hurt.Model.Contracts.DTOs.SynchronizationModule;
using EvroTec.Hurt.Model.Exceptions;

namespace EvroTec.Hurt.Model.Contracts.DTOs.TaskModules
{
    public class SynchronizationModuleBase
    {
    }
}
