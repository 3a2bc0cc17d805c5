using System;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Punkty programu lojalnościowego naliczane dokumentom wg reguł punktowych.
    /// </summary>
    public interface IPunktyDostep
    {
        /// <summary>
        /// Przelicza punkty dokumentów wybranych rodzajów, dodanych co najmniej poIluGodzinach godzin temu i nie wcześniej niż odJakiejDaty.
        /// </summary>
        void PrzeliczPunkty(int poIluGodzinach, OdCzegoLiczycPunkty[] odCzegoLiczycPunkty, DateTime odJakiejDaty, out KomunikatyLog komunikaty);
    }
}
