/*
 * Converts client-profile setting values to and from JSON, driven by a fixed map from setting kind
 * to CLR type. Serialize writes a value as its mapped type. TryGetValueByType reads it back and
 * reports failure instead of throwing in the cases it handles.
 */
using EvroTec.Hurt.Model.Enums;
using System;
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace EvroTec.Hurt.Helpers.ClientProfile
{
    /// <summary>
    /// Zamiana wartosci profilu klienta (ProfilKlienta, ClientDefaultProfile) na JSON i z powrotem, wg typu wartosci danego ustawienia.
    /// </summary>
    public static class ClientProfileHelper
    {
        private static readonly JsonSerializerOptions JsonSerializerOptions = new JsonSerializerOptions
        {
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
        };

        /// <summary>
        /// Typ wartosci przechowywanej dla danego ustawienia profilu klienta.
        /// </summary>
        public static IDictionary<TypUstawieniaKlienta, Type> ClientProfileTypesTypes { get; } = new Dictionary<TypUstawieniaKlienta, Type>
        {
            { TypUstawieniaKlienta.WalutaWybrana, typeof(long) },
            { TypUstawieniaKlienta.PokazujCenyBrutto, typeof(bool) },
            { TypUstawieniaKlienta.TypWczytywaniaZliczarkiDoKoszyka, typeof(string) }
        };

        /// <summary>
        /// The indexer throws KeyNotFoundException for a setting kind missing from the map. For
        /// example, PokazujCenyBrutto with true gives "true".
        /// </summary>
        public static string Serialize(TypUstawieniaKlienta typ, object wartosc)
        {
            return JsonSerializer.Serialize(wartosc, ClientProfileTypesTypes[typ], JsonSerializerOptions);
        }

        public static bool TryGetValueByType(TypUstawieniaKlienta typ, string wartosc, UserProfileValueSerializer serializer, out object wynik)
        {
            wynik = null;

            // A null string, or a setting kind with no mapped type, returns false with wynik left
            // null.
            if (wartosc == null || !ClientProfileTypesTypes.TryGetValue(typ, out var typWartosci))
            {
                return false;
            }

            // Only the JSON serializer is handled. Any other value falls to default and returns
            // false.
            switch (serializer)
            {
                case UserProfileValueSerializer.JSON:
                    try
                    {
                        // For example, WalutaWybrana with "12" yields a boxed long 12.
                        wynik = JsonSerializer.Deserialize(wartosc, typWartosci, JsonSerializerOptions);
                        return true;
                    }
                    catch (JsonException)
                    {
                        return false;
                    }
                default:
                    return false;
            }
        }
    }
}
