using System;

namespace EvroTec.Hurt.Model.AtrybutyKlas
{
    /// <summary>
    /// Przyjazna nazwa (i opcjonalny opis) klasy, propertisa lub wartości enuma pokazywana użytkownikowi
    /// </summary>
    public class FriendlyNameAttribute : Attribute
    {
        public string FriendlyName { get; set; }

        /// <summary>
        /// Inna nazwa tej samej wartości co <see cref="FriendlyName"/>
        /// </summary>
        public string FriendlyNazwa
        {
            get { return FriendlyName; }
            set { FriendlyName = value; }
        }

        public string FriendlyOpis { get; set; }

        public FriendlyNameAttribute()
        {
        }

        public FriendlyNameAttribute(string friendlyName)
        {
            FriendlyName = friendlyName;
        }

        public FriendlyNameAttribute(string friendlyName, string friendlyOpis)
        {
            FriendlyName = friendlyName;
            FriendlyOpis = friendlyOpis;
        }
    }
}
