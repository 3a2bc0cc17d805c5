namespace EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka
{
    /// <summary>
    /// Pole koszyka z walidacją wartości wyrażeniem regularnym.
    /// </summary>
    public interface IPoleKoszykaWalidator
    {
        string WalidatorPola { get; }

        string KomunikatBleduWalidatora { get; }
    }
}
