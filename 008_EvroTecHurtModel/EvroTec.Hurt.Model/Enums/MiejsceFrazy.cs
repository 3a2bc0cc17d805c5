/*
 * Five phrase locations, numbered 0 to 4 in declaration order.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum MiejsceFrazy
    {
        Sklep,
        Formularz,
        DocumentsListOnlyTemplate,
        WsadToolBll,
        TylkoRegula
    }
}
