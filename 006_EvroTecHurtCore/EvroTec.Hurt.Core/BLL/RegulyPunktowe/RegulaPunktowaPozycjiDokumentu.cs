using System;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.Punkty;

namespace EvroTec.Hurt.Core.BLL.RegulyPunktowe
{
    /// <summary>
    /// Reguła punktowa liczona dla każdej pozycji dokumentu, która spełnia warunki pozycji reguły.
    /// </summary>
    public abstract class RegulaPunktowaPozycjiDokumentu : RegulaPunktowa
    {
        /// <summary> Punkty za pozycję; punktyPoprzednieReguly to punkty dokumentu wyliczone przez wcześniejsze reguły. </summary>
        public abstract decimal WyliczPunkty(HistoriaDokumentuProdukt pozycjaWyliczna, IDokumentBazowy dokumentNaKtorymJestPozycja, decimal punktyPoprzednieReguly, IKlient zadajacy);

        public override Type TypWarunkow => typeof(IWarunekRegulyPozycjiDokumentu);
    }
}
