namespace EvroTec.Hurt.Core.Maile.Interfejsy
{
    /// <summary>
    /// Szablon powiadomienia mailowego.
    /// </summary>
    public interface ISzablonMailaBaza
    {
        /// <summary> Identyfikator szablonu (nazwa typu szablonu). </summary>
        string Id { get; }

        bool IsActive { get; }
    }
}
