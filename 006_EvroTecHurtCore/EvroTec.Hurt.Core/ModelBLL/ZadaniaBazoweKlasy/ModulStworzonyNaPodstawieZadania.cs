using log4net;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy
{
    /// <summary>
    /// Moduł zbudowany z wiersza tabeli Zadanie.
    /// </summary>
    public abstract class ModulStworzonyNaPodstawieZadania
    {
        /// <summary> Zadanie, z którego zbudowano moduł. </summary>
        public Zadanie ZadanieBazowe { get; set; }

        private long id;

        /// <summary> Id zadania, z którego zbudowano moduł (ustawione wcześniej niż zadanie - zapamiętane). </summary>
        public long Id
        {
            get { return ZadanieBazowe?.Id ?? id; }
            set { id = value; }
        }

        /// <summary> Parametr dynamiczny Aktywne: tylko aktywne moduły są uruchamiane. </summary>
        public bool Aktywne { get; set; }

        /// <summary> Usługi platformy z kontenera programu. </summary>
        protected IEvrotecBllCalosc Calosc => BllBaza<EvrotecBllCalosc>.PobierzInstancje;

        /// <summary> Log platformy (Calosc.Log). </summary>
        protected ILog Log => Calosc.Log;
    }
}
