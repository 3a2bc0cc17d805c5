using System.Collections.Generic;

using EvroTec.Hurt.Model.Api;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Web
{
    public abstract class ParametryKomorkiTabeli
    {
        public ParametryKomorkiTabeli()
        {
        }

        #region Public Properties

        public PropertisZNaglowkiem Naglowek { get; set; }

        public object ModelWidokuNadrzednego { get; set; }

        public Dictionary<string, object> ParametryDodatkowe { get; set; }

        //wybranie częsci tabeli do pokazania (naglowki, ciało tabeli, lub wszystko)
        public JakaCzescTabeliPokazywac JakaCzescTabeliPokazywac { get; set; }

        //słownik na parametry takie jak: aria-hidden='true' itp
        //nazwa atrybutu (np. "aria-hidden"), następnie wartość w formacie object
        public Dictionary<string, object> AtrybutyTr { get; set; }

        /// <summary>
        /// Virtual so derived cell types can supply their own folder name.
        /// </summary>
        public virtual string NazwaKatalogu { get; set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Plain cast: a model of another type throws InvalidCastException, and a null model throws
        /// for a value type T but returns null for a reference type.
        /// </summary>
        public T PobierzModelWidokuNadrzednego<T>()
        {
            return (T)this.ModelWidokuNadrzednego;
        }

        #endregion Public Methods
    }
}
