using System;
using System.Security.Cryptography;
using System.Text;

namespace EvroTec.Hurt.Model.Helpers
{
    public static class TypeExtensions
    {
        /// <summary>
        /// Stałe Id obiektu wyliczone z tekstu: pierwsze 8 bajtów skrótu SHA-256 jako liczba dodatnia, pomnożona przez znak
        /// (-1 dla obiektów dodanych ręcznie).
        /// </summary>
        public static long WygenerujIDObiektuSHAWersjaLong(this string tekst, int znak = 1)
        {
            using (var sha = SHA256.Create())
            {
                byte[] skrot = sha.ComputeHash(Encoding.UTF8.GetBytes(tekst ?? string.Empty));
                long wartosc = BitConverter.ToInt64(skrot, 0) & long.MaxValue;
                if (wartosc == 0)
                {
                    wartosc = 1;
                }

                return znak < 0 ? -wartosc : wartosc;
            }
        }
    }
}
