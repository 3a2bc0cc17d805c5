/*
 * Declares the fields that can be edited inline in the language table: name, symbol and culture,
 * each with a label and a plain text editor. The table model's InlineEditPropertyName values,
 * built with nameof, yield these same three property names.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Language
{
    public class AdminBetaLanguageObjectTableInlineEditModel : AdminBetaObjectTableInlineEditModelBase
    {
        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Name { get; set; }        
        
        [FriendlyName("Symbol")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Symbol { get; set; }        
        
        [FriendlyName("Kultura")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Culture { get; set; }
    }
}
