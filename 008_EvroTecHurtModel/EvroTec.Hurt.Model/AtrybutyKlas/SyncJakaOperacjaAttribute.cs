using System;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Model.AtrybutyKlas
{
    /// <summary>
    /// Operacja synchronizacji, której dotyczy interfejs modułu synchronizacji
    /// </summary>
    public class SyncJakaOperacjaAttribute : Attribute
    {
        public SynchronizationTaskType operacja { get; set; }

        public SyncJakaOperacjaAttribute(SynchronizationTaskType operacja)
        {
            this.operacja = operacja;
        }
    }
}
