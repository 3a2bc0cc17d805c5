using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model.Contracts.DTOs;
using ServiceStack.OrmLite;
using ServiceStack.Text.Jsv;
using System.Collections.Generic;
using System.Linq;
using System;

namespace EvroTec.Hurt.Core.Providers
{
    /// <summary>
    /// Zadania (tabela Zadanie) zakładane przez skrypty aktualizacyjne.
    /// </summary>
    public class TaskProvider : ITaskProvider
    {
        private readonly IDaneDostep daneDostep;

        public TaskProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary> Dodaje wiersz Zadanie (ParametryDynamiczne w JSV) i zwraca jego Id. </summary>
        public int CreateTask(TaskDto taskDto)
        {
            daneDostep.DbORM.ExecuteNonQuery("INSERT INTO Zadanie (TypZadania, TypWlasciwy, ParentId, ParentTyp, ParametryDynamiczne, ModulKolejnosc, Komentarz, Usuniete) " +
                "VALUES (@TaskType, @TargetType, @ParentId, @ParentType, @parametry, @ModuleOrder, @Comment, @Deleted)",
                new { taskDto.TaskType, taskDto.TargetType, taskDto.ParentId, taskDto.ParentType, parametry = new JsvSerializer<Dictionary<string, string>>().SerializeToString(taskDto.DynamicParameters),
                    taskDto.ModuleOrder, taskDto.Comment, taskDto.Deleted });
            return taskDto.Id = daneDostep.DbORM.SqlScalar<int>("SELECT last_insert_rowid()");
        }

        #region Niewołane przez zadania tego wydania

        int ITaskProvider.CreateTask(TaskDto taskDto) => throw new NotSupportedException();

        #endregion
    }
}
