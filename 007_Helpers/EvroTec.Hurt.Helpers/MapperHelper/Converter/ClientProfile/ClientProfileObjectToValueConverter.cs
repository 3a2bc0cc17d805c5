/*
 * Turns a client profile setting, given as its setting type paired with an object value, into a
 * string for AutoMapper mappings by handing both to ClientProfileHelper.Serialize.
 */
using AutoMapper;
using EvroTec.Hurt.Helpers.ClientProfile;
using EvroTec.Hurt.Model.Enums;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Helpers.MapperHelper.Converter.ClientProfile
{
    public class ClientProfileObjectToValueConverter : IValueConverter<KeyValuePair<TypUstawieniaKlienta, object>, string>
    {
        public string Convert(KeyValuePair<TypUstawieniaKlienta, object> sourceMember, ResolutionContext context)
        {
            return Helpers.ClientProfile.ClientProfileHelper.Serialize(sourceMember.Key, sourceMember.Value);    
        }
    }
}
