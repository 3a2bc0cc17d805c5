/*
 * Checkable configuration with int Id, active flag and automatic-disable reason.
 */
#nullable enable

namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IWalidacjaKonfiguracji
    {
        void PoprawnaKonfiguracja();
        string? PowodWylaczeniaAutomatycznego { get; set; }
        bool Aktywny { get; set; }
        public int Id { get; set; }
    }
}
