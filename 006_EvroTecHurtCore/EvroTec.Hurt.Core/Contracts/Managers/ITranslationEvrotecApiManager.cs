/*
 * Translates the named fields of an object from a source to a target language, returning a
 * string-to-string dictionary.
 */
using System.Collections.Generic;
using System.Reflection;
using EvroTec.Translator.Model.Contract.Enum;

namespace EvroTec.Hurt.Core.Contracts.Managers
{
  public interface ITranslationEvrotecApiManager
  {
    Dictionary<string, string> GetTranslationForObject<T>(T objectToTranslate, string[] fieldstoTranslate, Language sourceLanguage, Language targetLanguage);
    /// <summary>
    /// Resolves property names on T to reflection PropertyInfo objects.
    /// </summary>
    PropertyInfo[] GetRequestedProperties<T>(string[] propertiesNames);
  }
}
