using System;

namespace EvroTec.Hurt.Model.Interfaces.ModulyPlatformy
{
    /// <summary> Uruchamia akcje modułów platformy według harmonogramu. </summary>
    public interface IUruchamiaczHarmonogramu
    {
        void Uruchom(Action akcja);
    }
}
