using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.Punkty;
using System;
using System.Collections.Generic;
using System.Linq;


namespace EvroTec.Hurt.Core.BLL.RegulyPunktowe
{
    /// <summary>
    /// Base for point rules whose conditions are checked against a whole document rather than
    /// single lines.
    /// </summary>
    public abstract class RegulaPunktowaCalegoDokumentuCriteriaMet : RegulaPunktowa
    {
        #region Deklaracje metod
        /// <summary>
        /// Sprawdz czy Warunki zdefiniowane w klasie, pasują z przekazaym dokumentem.
        /// KAŻDY IN REALIZUJE SWOJĄ LOGIKĘ
        /// </summary>
        /// <param name="warunkiWejsciowe">Wlasne warunki do sprawdzenia, jeżeli jest puste bierze warunki z w klasy wylicającej punkty</param>
        /// <param name="typyRegulDoPomieniac">Gdy reguła jest warunkiem kolejnej reguły. Przyklad: chcemy sprawdzic czy spelni ona warunki jak by dalej nie bylo innej reguly. To wkladamy typ danej reguly na liste</param>
        public bool CzySpelniaKryteria(IDokumentBazowy dokument, IList<ModelBLL.ZadaniaBazoweKlasy.ModulStworzonyNaPodstawieZadania> warunkiWejsciowe = null, List<Type> typyRegulDoPomieniac = null)
        {
            //Sprawdzam czy są warunki
            var pobieranieWarunkow = warunkiWejsciowe ?? Warunki;
            // Null or empty condition list means the rule always applies.
            if (pobieranieWarunkow.IsNullOrEmpty())
                return true;

            bool czySp = true;

            #region Warunki
            // Every condition must implement IWarunekRegulyCalegoDokumentu, otherwise the cast
            // throws InvalidCastException.
            foreach (var warunek in pobieranieWarunkow.Select(x => (IWarunekRegulyCalegoDokumentu)x).ToList())
            {
                //Sprawdzam czy pomijamy dany warunek
                if (typyRegulDoPomieniac != null && typyRegulDoPomieniac.Contains(warunek.GetType()))
                    continue;

                // A normal condition fails when it returns false; an inverted one
                // (OdwrocenieWarunku) fails when it returns true. The first failure ends the loop.
                if (warunek.SpelniaWarunek(dokument) == warunek.OdwrocenieWarunku)
                {
                    czySp = false;
                    break;
                }
            }
            #endregion
            return czySp;
        }
        #endregion

        public override Type TypWarunkow
        {
            get { return typeof(IWarunekRegulyCalegoDokumentu); }
        }
    }
}
