using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Api
{
    /// <summary>
    /// Dodatkowa właściwość podana przez API: symbol dodatkowego pola koszyka i jego wartości.
    /// </summary>
    public class ApiAdditionalProperty
    {
        public string Key { get; set; }

        public List<string> Values { get; set; }
    }
}
