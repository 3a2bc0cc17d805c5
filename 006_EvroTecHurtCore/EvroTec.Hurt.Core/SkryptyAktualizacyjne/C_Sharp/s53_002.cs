/*
 * Adds one scheduled task that runs RemoveInvalidCouponAndCodes with an ExpiredDays parameter of
 * 30. There is no check for an existing task, so each run of the script creates another one.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model48.Dependency;
using System.Collections.Generic;
using EvroTec.Hurt.Core.ModulyPlatformy;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Extensions;


namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s53_002 : ISkryptAktualizujacy
    {
        private readonly ITaskProvider _taskProvider = Resolver.Resolve<ITaskProvider>();
        public void Uruchom(IQueryWrapper dbContext)
        {
            AddTaskForRemovingCouponAndCodes();
        }

        private void AddTaskForRemovingCouponAndCodes()
        {
            // The task is not deleted, has module order 0, and does not require a module.
            var task = new TaskDto
            {
                Comment = "Usuwanie niewaznych kuponów i kodów",
                Deleted = false,
                DynamicParameters = new Dictionary<string, string>
                {
                    { "ExpiredDays", "30" },
                },
                ModuleOrder = 0,
                ModuleRequired = false,
                TargetType = @"""" + typeof(RemoveInvalidCouponAndCodes).PobierzOpisTypu() + @"""",
                TaskType = TypZadania.Planowane
            };

            _taskProvider.CreateTask(task);
        }
    }
}
