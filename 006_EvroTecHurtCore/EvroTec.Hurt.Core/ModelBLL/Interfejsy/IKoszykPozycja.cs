using System.Collections.Generic;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Pozycja koszyka.
    /// </summary>
    public interface IKoszykPozycja
    {
        long Id { get; }

        long ProduktId { get; }

        ProduktKlienta Produkt { get; }

        TypPozycjiKoszyka TypPozycji { get; }

        decimal Ilosc { get; set; }

        decimal IloscWJednostcePodstawowej { get; }

        long? JednostkaId { get; }

        int? Hash { get; }

        IndividualizationValue[] Indywidualizacja { get; }

        /// <summary> Rabat procentowy ustawiony na pozycji przez reguły koszyka. </summary>
        decimal RabatDodatkowy { get; set; }

        /// <summary> Rabaty zgłoszone dla pozycji przez reguły koszyka (przeliczane na RabatDodatkowy). </summary>
        List<RabatDodatkowyDlaPozycji> DodatkoweRabaty { get; set; }

        List<Komunikat> KomunikatyUstawionePrzezZadaniaDlaPozycji { get; set; }
    }
}
