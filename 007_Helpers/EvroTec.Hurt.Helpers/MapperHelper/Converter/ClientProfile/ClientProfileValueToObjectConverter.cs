/*
 * Performs the reverse AutoMapper conversion: a client profile setting's stored string is turned
 * into a typed object through ClientProfileHelper, using the JSON serializer option.
 */
using AutoMapper;
using EvroTec.Hurt.Helpers.ClientProfile;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Exceptions;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Helpers.MapperHelper.Converter.ClientProfile
{
    public class ClientProfileValueToObjectConverter : IValueConverter<KeyValuePair<TypUstawieniaKlienta, string>, object>
    {
        public object Convert(KeyValuePair<TypUstawieniaKlienta, string> sourceMember, ResolutionContext context)
        {
            if (Helpers.ClientProfile.ClientProfileHelper.TryGetValueByType(sourceMember.Key, sourceMember.Value, UserProfileValueSerializer.JSON, out var result))
            {
                return result;
            }

            // The target type is looked up only to name it in the exception message; if the key
            // has no entry, type stays null and that part of the message is empty.
            Helpers.ClientProfile.ClientProfileHelper.ClientProfileTypesTypes.TryGetValue(sourceMember.Key, out var type);

            throw new ClientProfileParserException($"Błąd przy konwertowaniu wartości profilu: {sourceMember.Key} klienta na typ: {type}");
        }
    }
}
