/*
 * Declares one operation that creates a task from a TaskDto and returns an int.
 */
#region

using EvroTec.Hurt.Model.Contracts.DTOs;

#endregion

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface ITaskProvider
{
    int CreateTask(TaskDto taskDto);
}
