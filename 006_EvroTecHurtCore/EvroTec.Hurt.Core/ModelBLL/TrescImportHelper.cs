/*
 * Extends TresciImport with a string width, visible only inside this assembly.
 */
namespace EvroTec.Hurt.Core.ModelBLL
{
    class TrescImportHelper : TresciImport
    {
        public string Szerokosc { get; set; }
    }
}
