/*
 * Holds the gallery fields an admin can edit in place in a table row. The gallery table model
 * links its Name and Description columns here with nameof.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Gallery;

public class AdminBetaGalleryObjectTableInlineEditModel : AdminBetaObjectTableInlineEditModelBase
{
    [FriendlyName("Nazwa")]
    [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
    public string Name { get; set; }

    [FriendlyName("Opis")]
    [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
    public string Description { get; set; }
}
