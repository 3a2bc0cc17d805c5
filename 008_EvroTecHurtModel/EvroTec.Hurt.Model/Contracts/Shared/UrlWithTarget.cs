/*
 * Pairs a URL with a UrlTarget, which defaults to None, and reports whether the URL is absolute.
 */
using EvroTec.Hurt.Model.Enums;
using System;

namespace EvroTec.Hurt.Model.Contracts.Shared
{
    public class UrlWithTarget
    {
        public UrlWithTarget(){}
        public UrlWithTarget(string url, UrlTarget target = UrlTarget.None)
        {
            Url = url;
            Target = target;
        }
        public string Url { get; set; }
        public UrlTarget Target { get; set; }
        public bool IsAbsoluteLink => Url?.StartsWith("http", StringComparison.InvariantCultureIgnoreCase) ?? false;
    }

}
