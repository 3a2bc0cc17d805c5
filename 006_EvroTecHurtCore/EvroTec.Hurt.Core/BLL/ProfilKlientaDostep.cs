/*
 * Reads and deletes per-client settings stored as JSON text. Rows are keyed by client id, the
 * setting type's enum name and an extra key. A read returns the first non-null string found and
 * deserializes it into T. A delete touches only the client's own rows.
 */
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using Newtonsoft.Json;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.BLL
{
    /// <summary>
    /// Ustawienia profilu klienta (tabela ProfilKlienta, wartość w JSON); gdy klient nie ma ustawienia, obowiązuje
    /// profil domyślny dla zalogowanych (ClientDefaultProfile z ForLoggedIn = 1), a bez niego wartość domyślna typu.
    /// </summary>
    public class ProfilKlientaDostep : IProfilKlientaDostep
    {
        private readonly IDaneDostep daneDostep;

        public ProfilKlientaDostep(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        public T PobierzWartosc<T>(IKlient klient, TypUstawieniaKlienta typUstawienia, string dodatkowyKlucz, bool wymusOdswiezenie)
        {
            // The enum name, not its number, is the stored key, and a null extra key becomes an
            // empty string so that reads and deletes match the same rows. Renaming an enum member
            // stops old rows from matching.
            var klucz = new { KlientId = klient.Id, Typ = typUstawienia.ToString(), Dodatkowe = dodatkowyKlucz ?? "" };
            // The fallback runs only when the client query yields null, meaning no row or a NULL
            // value.
            var wartosc = daneDostep.PobierzWgSqlSkalar<string>(
                "SELECT Wartosc FROM ProfilKlienta WHERE KlientId = @KlientId AND TypUstawienia = @Typ AND Dodatkowe = @Dodatkowe", klucz)
                ?? daneDostep.PobierzWgSqlSkalar<string>(
                "SELECT Value FROM ClientDefaultProfile WHERE Type = @Typ AND Additional = @Dodatkowe AND ForLoggedIn = 1", klucz);
            // Example: a stored 5 read as int gives 5. With neither row present the result is
            // default(T), such as 0 or null.
            return wartosc == null ? default : JsonConvert.DeserializeObject<T>(wartosc);
        }

        public void UsunWartosc(IKlient klient, TypUstawieniaKlienta typUstawienia, string dodatkowyKlucz)
        {
            // Only the client's own row is deleted. The default profile stays, so a later read
            // falls back to it.
            daneDostep.DbORM.ExecuteSql("DELETE FROM ProfilKlienta WHERE KlientId = @KlientId AND TypUstawienia = @Typ AND Dodatkowe = @Dodatkowe",
                new { KlientId = klient.Id, Typ = typUstawienia.ToString(), Dodatkowe = dodatkowyKlucz ?? "" });
        }
    }
}
