/*
 * Defines the criteria for filtering the gallery admin table, one property per criterion, and the
 * gallery table model's columns name these properties.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Gallery;

[FriendlyName("Galeria")]
public class AdminBetaGalleryTableFilter : AdminBetaObjectTableFilter
{
    /// <summary>
    /// Uses the Liczba editor, unlike the Id in the form filters, which uses a text field.
    /// </summary>
    [FriendlyName("ID")]
    [WymuszonyTypEdytora(TypEdytora.Liczba)]
    public long? Id { get; set; }

    [FriendlyName("Nazwa")]
    [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
    public string Name { get; set; }

    [FriendlyName("Opis")]
    [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
    public string Description { get; set; }
}
