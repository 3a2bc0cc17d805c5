/*
 * Collects product attribute values during synchronisation as a dictionary of product id to field
 * name to text value. An optional set of allowed header names restricts which field names may be
 * added. A repeated field for the same product is appended with ';' rather than replaced.
 * Translations are kept apart from the values, in two maps: per product and field, and per
 * attribute name. Each maps an int key to translated text, and CzySaTlumaczenia records whether
 * either map has received anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Model.Extensions;

namespace EvroTec.Hurt.Model.Synchronizacja
{
    public class ParsCollection : Dictionary<long, Dictionary<string, string>>
    {
        /// <summary>
        /// Translations of attribute names, filled only by AddAttributeTranslations. Keys use the
        /// default ordinal, case-sensitive string comparison.
        /// </summary>
        private Dictionary<string, Dictionary<int, string>> translationAttributesByLang = new Dictionary<string, Dictionary<int, string>>();
        /// <summary>
        /// Value translations per product, then per field name. This map is filled only by AddNew
        /// when a translation dictionary is passed.
        /// </summary>
        private Dictionary<long, Dictionary<string, Dictionary<int, string>>> translationValuesByProductAndLang = new Dictionary<long, Dictionary<string, Dictionary<int, string>>>();

        /// <summary>
        /// When this set is null or empty, any field name is accepted. Otherwise AssertIfParsIsUsed
        /// rejects names that are not in it.
        /// </summary>
        public HashSet<string> wykorzystywaneNaglowki { get; private set; }

        public ParsCollection(HashSet<string> wykorzystywaneNaglowki = null)
        {
            this.wykorzystywaneNaglowki = wykorzystywaneNaglowki;
        }

        /// <summary>
        /// Becomes true once any translation is added by either method and is never reset to false.
        /// </summary>
        public bool CzySaTlumaczenia { get; private set; }

        /// <summary>
        /// Returns the stored dictionary instance itself, not a copy, or null when either the
        /// product or the field has no translations.
        /// </summary>
        public Dictionary<int, string> GetTranslationsForPars(long productId, string parsName)
        {
            if (translationValuesByProductAndLang.TryGetValue(productId, out var translationsByParsName)
                && translationsByParsName.TryGetValue(parsName, out var translationValuesInLangs))
            {
                return translationValuesInLangs;
            }

            return null;
        }

        public Dictionary<int, string> GetTranslationForAttribute(string parsName)
        {
            if (translationAttributesByLang.TryGetValue(parsName, out var translationsByLang))
            {
                return translationsByLang;
            }

            return null;
        }

        public void AddAttributeTranslations(string attributeName, Dictionary<int, string> translations)
        {
            // The flag is set before the duplicate check, so it stays true even when this call
            // then throws.
            this.CzySaTlumaczenia = true; //Parsy maja tlumaczenia, ale atrybuty maja te˛ wlasciwosc dodana na samym dole stad generycznosc
            if(translationAttributesByLang == null) {
                translationAttributesByLang = new Dictionary<string, Dictionary<int, string>>();
            }
            // A second call with the same name throws and keeps the first translations. Name
            // matching is case-sensitive.
            if (!translationAttributesByLang.ContainsKey(attributeName)) {
                translationAttributesByLang.Add(attributeName, translations);
            }
            else
            {
                throw new Exception("There exists translations for attribute: " + attributeName + " - it cannot duplicate !!");
            }
        }

        public void AssertIfParsIsUsed(string parsName)
        {
            if (wykorzystywaneNaglowki == null || !wykorzystywaneNaglowki.Any())
                return;

            // The LINQ Contains with a comparer ignores the set's own comparer and matches
            // case-insensitively. For example, an allowed set {"Kolor"} accepts "KOLOR".
            if (!wykorzystywaneNaglowki.Contains(parsName, StringComparer.InvariantCultureIgnoreCase))
            {
                throw new Exception($"Pars name: {parsName} is not used - value cannot be added to pars collection. Used pars: {wykorzystywaneNaglowki.ToCSV(20)}");
            }
        }

        /// <summary>
        /// The checks run in a fixed order: empty name, then the allowed-name check, then null
        /// value, then a value that is empty after trimming. The first failing check throws before
        /// anything is stored.
        /// </summary>
        public void AddNew(long idProduct, string fieldName, string value, Dictionary<int, string> translationValuesInLangs = null)
        {
            if (string.IsNullOrEmpty(fieldName))
            {
                // An empty string also raises ArgumentNullException here, not only null.
                throw new ArgumentNullException(nameof(fieldName));
            }

            AssertIfParsIsUsed(fieldName);

            if(value == null)
            {
                throw new Exception($"Pars value is NULL! Product id: {idProduct}, pars: {fieldName}");
            }

            // Surrounding whitespace is removed before storing, so " red " is stored as "red" and
            // a value of only spaces is rejected as empty.
            value = value.Trim();

            if (string.IsNullOrEmpty(value))
            {
                throw new Exception($"Pars is empty! Product id: {idProduct}, pars: {fieldName}");
            }

            if (!TryGetValue(idProduct, out var properties))
            {
                base.Add(idProduct, new Dictionary<string, string> { { fieldName, value } });
            }
            else
            {
                // Field keys are case-sensitive in this map, so "kolor" and "Kolor" become
                // separate entries. For example, adding "red" and then "blue" under "Kolor" for
                // product 5 stores "red;blue".
                if (properties.TryGetValue(fieldName, out var currentValue))
                {
                    currentValue = $"{currentValue};{value}";
                    properties[fieldName] = currentValue;
                }
                else
                {
                    properties.Add(fieldName, value);
                }
            }

            // The value is stored before the translations are handled. If the translation turns
            // out to be a duplicate, the call throws with the value already appended.
            if (translationValuesInLangs != null)
            {
                CzySaTlumaczenia = true;
                if (!translationValuesByProductAndLang.TryGetValue(idProduct, out var translationsByParsName))
                {
                    translationsByParsName = new Dictionary<string, Dictionary<int, string>>() {
                        { fieldName, translationValuesInLangs}
                    };

                    translationValuesByProductAndLang.Add(idProduct, translationsByParsName);
                }
                else
                {
                    if (translationsByParsName.ContainsKey(fieldName))
                    {
                        throw new Exception($"For product id: {idProduct} there exists translation for attribute: {fieldName} - it cannot be duplicate");
                    }

                    translationsByParsName.Add(fieldName, translationValuesInLangs);
                }
            }
        }
    }
}
