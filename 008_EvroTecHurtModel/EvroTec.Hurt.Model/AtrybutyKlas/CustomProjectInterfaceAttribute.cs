using System;

namespace EvroTec.Hurt.Model.AtrybutyKlas
{
    /// <summary>
    /// Interfejs, który realizuje projekt indywidualny oznaczony tym atrybutem
    /// </summary>
    public class CustomProjectInterfaceAttribute : Attribute
    {
        public Type TypInterfejsu { get; set; }

        public CustomProjectInterfaceAttribute(Type typInterfejsu)
        {
            TypInterfejsu = typInterfejsu;
        }
    }
}
