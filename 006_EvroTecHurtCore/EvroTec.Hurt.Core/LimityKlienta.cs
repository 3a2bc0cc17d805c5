using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces.Modele;

namespace EvroTec.Hurt.Core
{
    /// <summary>
    /// Limity zakupowe subkonta wyliczone z jego szablonu limitów (SubkontaDostep.PobierzLimity).
    /// </summary>
    public class LimityKlienta : ILimityKlienta
    {
        public TypCeny TypCeny { get; set; }

        /// <summary> Kwota szablonu pomniejszona o wartość zamówień klienta w bieżącym okresie szablonu. </summary>
        public decimal LimitDoWykorzystania { get; set; }
    }
}
