using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Interfaces.Modele
{
    /// <summary>
    /// Limity zakupowe klienta (subkonta)
    /// </summary>
    public interface ILimityKlienta
    {
        /// <summary> Czy limit liczony jest od wartości netto, czy brutto koszyka </summary>
        TypCeny TypCeny { get; }

        decimal LimitDoWykorzystania { get; }
    }
}
