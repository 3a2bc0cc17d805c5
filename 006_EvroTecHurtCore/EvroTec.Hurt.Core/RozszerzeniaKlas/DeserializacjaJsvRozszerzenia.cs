using System;
using System.Reflection;
using FastMember;
using ServiceStack.Text;

namespace EvroTec.Hurt.Core.RozszerzeniaKlas
{
    public static class DeserializacjaJsvRozszerzenia
    {
        /// <summary>
        /// Ustawia propertis obiektu na wartość z bazy zapisaną jako JSV. Gdy wartości nie da się odczytać jako typu
        /// propertisa (albo propertisa nie można ustawić), wynik to null.
        /// </summary>
        public static void UzupelnijPropertisyObiektuNaPodstawiePolZBasySerializowanychJSV(this object obiekt, PropertyInfo wlasciwosc, object wartoscZBazy,
            TypeAccessor akcesor, out object wartoscPoDeserializacji)
        {
            wartoscPoDeserializacji = null;
            if (!wlasciwosc.CanWrite || wlasciwosc.GetSetMethod() == null)
            {
                return;
            }

            try
            {
                wartoscPoDeserializacji = TypeSerializer.DeserializeFromString(wartoscZBazy?.ToString(), wlasciwosc.PropertyType);
                akcesor[obiekt, wlasciwosc.Name] = wartoscPoDeserializacji;
            }
            catch (Exception)
            {
                wartoscPoDeserializacji = null;
            }
        }
    }
}
