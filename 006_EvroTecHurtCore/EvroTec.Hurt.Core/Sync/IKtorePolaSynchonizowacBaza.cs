namespace EvroTec.Hurt.Core.Sync
{
    /// <summary>
    /// Moduł synchronizacji, który synchronizuje tylko wybrane pola obiektu (typ obiektu to argument generyczny jego klasy bazowej).
    /// </summary>
    public interface IKtorePolaSynchonizowacBaza
    {
        /// <summary> Pola wybrane do synchronizacji. </summary>
        string[] Pola { get; }

        /// <summary> Pola synchronizowane zawsze. </summary>
        string[] PolaWymagane { get; }
    }
}
