namespace EvroTec.Hurt.Core.FunkcjonalnosciModulowe.Interface
{
    /// <summary>
    /// Wtyczka (MEF) z własnym sposobem liczenia rabatów; metadane eksportu: Identity i FriendlyNameAttribute.
    /// </summary>
    public interface ICustomDiscounts
    {
    }
}
