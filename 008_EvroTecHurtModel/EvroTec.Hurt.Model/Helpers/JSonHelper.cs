using Newtonsoft.Json;

namespace EvroTec.Hurt.Model.Helpers
{
    /// <summary>
    /// Zapis i odczyt obiektów w JSON (Newtonsoft), np. szablonów stron i parametrów zapisanych w bazie.
    /// </summary>
    public static class JSonHelper
    {
        public static string Serialize(object obiekt)
        {
            return JsonConvert.SerializeObject(obiekt);
        }

        public static T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
