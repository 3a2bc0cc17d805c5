using System;
using System.Threading.Tasks;
using EvroTec.Hurt.Model.Interfaces.ModulyPlatformy;

namespace EvroTec.Hurt.Model.ModulyPlatformy.Harmonogram
{
    /// <summary> Uruchamia akcję w tle jako task, w trybie fire and forget. </summary>
    public class UruchamiaczTaskRun : IUruchamiaczHarmonogramu
    {
        /// <summary>
        /// Returns at once. The task from Task.Run is discarded, so exceptions thrown by the action
        /// never reach the caller and completion cannot be awaited.
        /// </summary>
        public void Uruchom(Action akcja)
        {
            Task.Run(akcja);
        }
    }
}
