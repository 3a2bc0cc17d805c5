using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Komponenty.Interfejsy
{
    /// <summary>
    /// Buduje konfigurację platformy z bazy (języki, waluta, magazyny, poziomy cen, ustawienia, właściciel).
    /// </summary>
    public interface IConfigCreator
    {
        IConfigBLL CreateConfig();
    }
}
