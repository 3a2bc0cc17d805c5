/*
 * Describes one language by its id, name, symbol and culture name.
 */
namespace EvroTec.Hurt.Api.SdkModel.Sync.Config.Part
{
    public class LanguageConfig
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Symbol { get; set; }
        public string Culture { get; set; }
    }
}
