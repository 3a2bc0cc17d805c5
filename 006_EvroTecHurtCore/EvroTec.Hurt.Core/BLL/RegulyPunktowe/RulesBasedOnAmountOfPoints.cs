/*
 * Abstract base for whole-document point rules that take a document and its point amount and
 * return a changed amount.
 */
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BLL.RegulyPunktowe
{
    public abstract class RulesBasedOnAmountOfPoints : RegulaPunktowaCalegoDokumentuCriteriaMet
    {
        public abstract decimal ExecuteActionsOnDocumentPoints(HistoriaDokumentu dokument, decimal amoutOfPoints);
    }
}
