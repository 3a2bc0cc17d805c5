/*
 * Holds route template strings that use constraints such as :long and :int, plus the optional
 * kluczKlienta?. Because these are const fields, their values are compiled into each caller, so
 * callers must be rebuilt after a change.
 */
namespace EvroTec.Hurt.Model
{
    public static class UrlRouteTemplates
    {
        public const string ProductCardRoute = "~/{nazwaProduktu}/p{produktId:long}";
        public const string ProductForPointsRoute = "~/reward/{produktId:long}";
        public const string ProductFromTheBatchRoute = "~/koszyk/partie/{idProduktu}";
        public const string BlogPostPageRoute = "~/{blogPostTitle}/b,{blogPostId},{pageToRenderSymbol}";
        public const string IntegrationFileDownloadRoute = "~/xmlapi/{szablonId:int}/{wersja:int}/{kodowanie}/{kluczKlienta?}";
    }
}
