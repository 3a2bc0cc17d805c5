using System;
using Newtonsoft.Json;

namespace EvroTec.Hurt.Model.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary> Rzuca podany wyjątek, gdy obiekt spełnia warunek. </summary>
        public static void ExceptionIfPredicate<T>(this T obiekt, Func<T, bool> warunek, Exception wyjatek)
        {
            if (warunek(obiekt))
            {
                throw wyjatek;
            }
        }

        /// <summary> Głęboka kopia obiektu (przez serializację JSON). </summary>
        public static T KlonujObiekt<T>(this T obiekt)
        {
            if (obiekt == null)
            {
                return default(T);
            }

            var ustawienia = new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace };
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(obiekt, ustawienia), ustawienia);
        }

        /// <summary> Głęboka kopia pojedynczego obiektu. </summary>
        public static T ClonePojedynczyObiekt<T>(this T obiekt)
        {
            return obiekt.KlonujObiekt();
        }

        /// <summary> Rzuca podany wyjątek, gdy obiektu brak. </summary>
        public static void ExceptionIfNull<T>(this T obiekt, Exception wyjatek) where T : class
        {
            if (obiekt == null)
            {
                throw wyjatek;
            }
        }
    }
}
