/*
 * Holds the shared settings and language setup for translation modules: a source language, a list
 * of target languages, and field names that each subclass must supply. _loadLangsData validates
 * these settings. On its first call it maps each target language to a B2B language by comparing
 * culture codes obtained from the translator client, and caches the map in _languagesToTranslate
 * for subclasses to use. Dependencies come either from the resolver, via the parameterless
 * constructor, or are passed in directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Translator.Client.Interface;
using EvroTec.Translator.Model.Contract.Enum;

namespace EvroTec.Hurt.Core.ModulyPlatformy.Translations
{
    public abstract class TranslateDataBase : ModulPlatformy
    {
        [FriendlyName("Z jakiego języka tłumaczyć")]
        [WidoczneListaAdmin]
        [SlownikZEnuma(typeof(Language))]
        public Language SourceLanguage { get; set; }

        [FriendlyName("Na jaki język tłumaczyć - język zostanie automatycznie dopasowany do języków na B2B na podstawie pola kultura w edycji języka B2B")]
        [WidoczneListaAdmin]
        [SlownikZEnuma(typeof(Language))]
        public Language[] TargetLanguage { get; set; }

        protected Dictionary<Language, LanguageDto> _languagesToTranslate;
        private readonly IEvrotecTranslatorClient _evrotecTranslationClient;
        private readonly IConfigBLL _config;
        private PropertyInfo _objectIdProperty;

        public TranslateDataBase(): this(Model48.Dependency.Resolver.Resolve<IEvrotecTranslatorClient>(), Model48.Dependency.Resolver.Resolve<IConfigBLL>())
        {
        }

        public TranslateDataBase(IEvrotecTranslatorClient evrotecTranslationClient, IConfigBLL config)
        {
            _config = config;
            _evrotecTranslationClient = evrotecTranslationClient;
        }

        /// <summary>
        /// A match is either the full culture ignoring case, or the part before the first hyphen
        /// compared case-sensitively. For example, a client culture "de-DE" matches a B2B "de-AT"
        /// through the shared "de". FirstOrDefault takes the first matching B2B language. Any
        /// unmatched target aborts the whole load with CultureNotFoundException. A target listed
        /// twice makes dict.Add throw.
        /// </summary>
        private Dictionary<Language, LanguageDto> LoadLanguagestToTranslate(LanguageDto[] langsB2B, IEvrotecTranslatorClient evrotecTranslatorClient)
        {
            var dict = new Dictionary<Language, LanguageDto>(TargetLanguage.Length);
            foreach (var language in TargetLanguage)
            {
                var culture = evrotecTranslatorClient.GetCultureCode(language);
                var langToTranslate = langsB2B.FirstOrDefault(x =>
                    x.Culture.Equals(culture, StringComparison.InvariantCultureIgnoreCase)
                    || x.Culture.Split('-').First().Equals(culture.Split('-').First()));
                if (langToTranslate != null)
                {
                    dict.Add(language, langToTranslate);
                    continue;
                }

                var msg =
                    $"Nie można znaleźć języka do tłumaczenia {language} - kultura: {culture} w językach zdefiniowanych w B2B - tłumaczenie automatycznie NIE będzie działać " +
                    $"- popraw jezyki w B2B - ustawa odpowiednią kulturę.";
                throw new System.Globalization.CultureNotFoundException(msg);
            }

            return dict;
        }

        protected void _loadLangsData()
        {
            // These checks run on every call, while the language lookup below runs only while the
            // cache is still null.
            if (TargetLanguage.Contains(SourceLanguage))
                throw new Exception("Source lang is the same as target");

            if (!FieldsToTranslate.Any())
                throw new NullReferenceException("Brak podanych pól do tłumaczenia z obiektu.");

            if (_languagesToTranslate == null)
            {
                // Only B2B languages with a non-empty Culture can take part in matching.
                var langsB2B = _config.JezykiWSystemie.Values.Where(x => !string.IsNullOrEmpty(x.Culture)).ToArray();
                _languagesToTranslate = LoadLanguagestToTranslate(langsB2B, _evrotecTranslationClient);
            }
        }

        public abstract string[] FieldsToTranslate { get; set; }
    }
}
