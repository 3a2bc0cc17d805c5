/*
 * Describes a category group: its name, parsy, phrases filtered out of feature names, visibility
 * and whether missing categories are added.
 */
namespace EvroTec.Hurt.Api.SdkModel.Product
{
    public class ProductCategoryGroupApi
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string[] Parsy { get; set; }
        public string FilteredPhrasesInFeatureName { get; set; }
        public bool IsVisible { get; set; }
        public bool AddMissingCategories { get; set; }
    }
}
