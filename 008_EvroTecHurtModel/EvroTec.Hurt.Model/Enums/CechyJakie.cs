using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
    /// <summary>
    /// Posiada is an alias of Ktorakolwiek at 0, the default; only Ktorakolwiek and Zadna carry
    /// FriendlyName labels.
    /// </summary>
    public enum CechyJakie
    {
        [FriendlyName("Którakolwiek")] Ktorakolwiek = 0,
        Posiada = Ktorakolwiek,
        [FriendlyName("Żadna")] Zadna = 1
    }
}
