/*
 * A list of Komunikat messages that also takes text at four levels: warning, danger, info and
 * success.
 */
using EvroTec.Hurt.Model.Web;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IKomunikatyLog: IList<Komunikat>
    {
        void Warning(string text);
        void Danger(string text);
        void Info(string text);
        void Success(string text);
    }
}
