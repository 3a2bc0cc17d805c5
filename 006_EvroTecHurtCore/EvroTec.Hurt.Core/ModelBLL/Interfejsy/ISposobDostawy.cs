namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Sposób dostawy dostępny w koszyku.
    /// </summary>
    public interface ISposobDostawy
    {
    }
}
