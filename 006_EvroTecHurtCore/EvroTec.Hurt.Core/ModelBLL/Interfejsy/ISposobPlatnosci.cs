namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Sposób płatności dostępny w koszyku.
    /// </summary>
    public interface ISposobPlatnosci
    {
    }
}
