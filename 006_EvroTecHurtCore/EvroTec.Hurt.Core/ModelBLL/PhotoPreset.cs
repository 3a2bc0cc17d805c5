namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Ustawienia rozmiaru zdjęć (preset) dostępne dla szablonu strony.
    /// </summary>
    public class PhotoPreset
    {
    }
}
