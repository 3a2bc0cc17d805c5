/*
 * One filter applied to an admin table: the property and its display name, a map from values to
 * display names, and dictionary source data given as an object Type, a SlownikTyp and a URL.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;

namespace EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable
{
    public class AdminBetaObjectTableAppliedFilter
    {
        public string PropertyName { get; set; }

        public string FriendlyName { get; set; }

        public Dictionary<string, string> ValueVsFriendlyName { get; set; }

        public Type DictionaryObjectType { get; set; }

        public SlownikTyp DictionaryType { get; set; }
        public string DictionaryUrl { get; set; }
    }
}
