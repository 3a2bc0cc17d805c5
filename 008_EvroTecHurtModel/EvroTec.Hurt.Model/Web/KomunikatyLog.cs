/*
 * List of Komunikat messages implementing IKomunikatyLog. Each helper appends one message with the
 * matching KomunikatRodzaj level, and List.Add places it at the end, so the messages keep the
 * order of the calls.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Model.Web
{
    /// <summary> Specjalizowana wersja listy obiektow Komunikat wyspecjalizowane do obsługi definiowania komunikatów dla klienta. </summary>
    public class KomunikatyLog : List<Komunikat>, IKomunikatyLog
    {
        public void Warning(string tekst)
        {
            Add(new Komunikat(tekst, KomunikatRodzaj.warning));
        }

        public void Danger(string tekst)
        {
            Add(new Komunikat(tekst, KomunikatRodzaj.danger));
        }

        public void Info(string tekst)
        {
            Add(new Komunikat(tekst, KomunikatRodzaj.info));
        }

        public void Success(string tekst)
        {
            Add(new Komunikat(tekst, KomunikatRodzaj.success));
        }
    }
}
