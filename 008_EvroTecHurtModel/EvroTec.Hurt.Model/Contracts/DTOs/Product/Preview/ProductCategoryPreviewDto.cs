/*
 * Builds a lighter preview of a product category by copying scalar fields from a
 * ProductCategoryDto, while related objects such as the group and images are set separately.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Contracts.DTOs.Visibility;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Product.Preview
{
    public class ProductCategoryPreviewDto
    {
        /// <summary>
        /// Copies id, name, visibility, description, order, URL, the five texts and meta title;
        /// Group, Image, Thumbnail and Image1 to Image5 stay null until set. A null source throws
        /// NullReferenceException, and with no parameterless constructor this is the only way to
        /// create an instance.
        /// </summary>
        public ProductCategoryPreviewDto(ProductCategoryDto source)
        {
            Id = source.Id;
            Name = source.Name;
            Visible = source.Visible;
            Description = source.Description;
            Order = source.Order;
            Url = source.Url;
            DescriptionForProduct = source.DescriptionForProduct;
            Text1 = source.Text1;
            Text2 = source.Text2;
            Text3 = source.Text3;
            Text4 = source.Text4;
            Text5 = source.Text5;
            MetaTitle = source.MetaTitle;
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public string Description { get; set; }
        public int Order { get; set; }
        public AdresUrl Url { get; set; }
        public string DescriptionForProduct { get; set; }
        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Text3 { get; set; }
        public string Text4 { get; set; }
        public string Text5 { get; set; }
        public string MetaTitle { get; set; }

        public ProductCategoryGroupDto Group { get; set; }
        public FileDto Image { get; set; }
        public FileDto Thumbnail { get; set; }

        public FileDto Image1 { get; set; }

        public FileDto Image2 { get; set; }

        public FileDto Image3 { get; set; }

        public FileDto Image4 { get; set; }

        public FileDto Image5 { get; set; }
    }
}
