namespace EvroTec.Hurt.Core.Maile.Interfejsy
{
    /// <summary>
    /// Szablon powiadomienia mailowego.
    /// </summary>
    public interface ISzablonMailaBaza
    {
    }
}
