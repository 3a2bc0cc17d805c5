namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Reguła koszyka działająca na całym koszyku.
    /// </summary>
    public abstract class RegulaCalegoKoszyka
    {
    }
}
