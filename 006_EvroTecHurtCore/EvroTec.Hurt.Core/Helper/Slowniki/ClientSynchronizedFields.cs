/*
 * Labels Klient's public properties, skipping any that carry ServiceStack's IgnoreAttribute. The
 * label is FriendlyNameAttribute.FriendlyName when that attribute is present, otherwise the
 * property name. WygenerujSlownik maps label to property name, and GetDictionary maps property
 * name to label. Each runs the same reflection loop on every call.
 */
using System.Collections.Generic;
using System.Reflection;

using ServiceStack.DataAnnotations;

using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Slowniki;

namespace EvroTec.Hurt.Core.Helper.Slowniki;

public class ClientSynchronizedFields : SlownikBazowy
{
    protected override Dictionary<string, object> WygenerujSlownik
    {
        get
        {
            var slownik = new Dictionary<string, object>();
            PropertyInfo[] properties = typeof(Klient).GetProperties();
            foreach (var propertyInfo in properties)
            {
                if (propertyInfo.GetCustomAttribute<IgnoreAttribute>() is not null)
                {
                    continue;
                }
                var desc = propertyInfo.GetCustomAttribute<FriendlyNameAttribute>();

                // For a property without FriendlyNameAttribute, the label equals the property
                // name, so both tables hold the same string on both sides.
                string friendlyName = propertyInfo.Name;
                if (desc is not null)
                {
                    friendlyName = desc.FriendlyName;
                }

                // If two properties share a FriendlyName, Add throws ArgumentException here.
                slownik.Add(friendlyName, propertyInfo.Name);
            }

            return slownik;
        }
    }

    public override Dictionary<string, string> GetDictionary()
    {
        var slownik = new Dictionary<string, string>();
        PropertyInfo[] properties = typeof(Klient).GetProperties();
        foreach (var propertyInfo in properties)
        {
            if (propertyInfo.GetCustomAttribute<IgnoreAttribute>() is not null)
            {
                continue;
            }
            var desc = propertyInfo.GetCustomAttribute<FriendlyNameAttribute>();

            string friendlyName = propertyInfo.Name;
            if (desc is not null)
            {
                friendlyName = desc.FriendlyName;
            }

            slownik.Add(propertyInfo.Name, friendlyName);
        }

        return slownik;
    }
}
