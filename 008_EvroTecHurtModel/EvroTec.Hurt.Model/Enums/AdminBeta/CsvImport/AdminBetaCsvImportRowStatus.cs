/*
 * Per-row outcomes of a CSV import: added or updated successfully, a failure while adding or
 * updating, invalid input data, or skipped. Each member carries a Polish FriendlyName label and a
 * fixed value from 0 to 5.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums.AdminBeta.CsvImport
{
    public enum AdminBetaCsvImportRowStatus
    {
        [FriendlyName("Pomyślnie dodano")]
        AddSuccess = 0,

        [FriendlyName("Pomyślnie zaktualizowano")]
        UpdateSuccess = 1,

        [FriendlyName("Błąd podczas dodawania")]
        AddFail = 2,

        [FriendlyName("Błąd podczas aktualizowania")]
        UpdateFail = 3,

        [FriendlyName("Błędne dane wejściowe")]
        InvalidInputData = 4,

        [FriendlyName("Pominięto")]
        Skipped = 5
    }
}
