/*
 * Declares a class with no members; only the implicit parameterless constructor exists.
 */
namespace EvroTec.Hurt.Model.Contracts.CSVModels
{
    public class TranslationPhraseCsvModel
    {
    }
}
