/*
 * Carries one blog post for transfer: its title, dates, author, access level, visibility, texts,
 * ordering and categories. Images and galleries appear twice, as numbered nullable ids and as
 * matching optional loaded objects (ImageId1 beside Image1, Gallery1 beside GalleryDto1). When one
 * side changes, the other has to be kept in step by the caller. Related products and related
 * product features each come in four numbered slots.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Feature;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Contracts.DTOs.Gallery;
using EvroTec.Hurt.Model.Contracts.DTOs.Visibility;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.Visibility;
using ServiceStack.DesignPatterns.Model;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Blog
{
    /// <summary>
    /// Implements IBlogPostBase and the same two visibility interfaces as CatalogPrintTemplateDto
    /// and CustomUserNotificationDto, so code written against those interfaces can handle posts
    /// alongside them.
    /// </summary>
    public class BlogPostDto : IBlogPostBase, IObiektWidocznyDlaOkreslonychKlientow, IObjectVisibleForClientsVisibilityId
    {
        public string Title { get; set; }
        public DateTime Created { get; set; }
        /// <summary>
        /// Published is nullable while Created is not, so an unset Created holds DateTime.MinValue.
        /// </summary>
        public DateTime? Published { get; set; }
        public long? AuthorId { get; set; }
        public AccesLevel? AccessLevel { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// WidocznoscId is the key of the visibility record and Widocznosc the loaded record; both
        /// are required by the visibility interfaces.
        /// </summary>
        public long? WidocznoscId { get; set; }
        public VisibilityDto Widocznosc { get; set; }
        public string? Content { get; set; }
        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Text3 { get; set; }
        public string Text4 { get; set; }
        public string Text5 { get; set; }
        public int? ImageId { get; set; }
        public int? ImageId1 { get; set; }
        public int? ImageId2 { get; set; }
        public int? ImageId3 { get; set; }
        public int? ImageId4 { get; set; }
        public int? ImageId5 { get; set; }
        public string? Description { get; set; }
        public int Order { get; set; }
        public long Id { get; set; }
        public long? Gallery1 { get; set; }
        public long? Gallery2 { get; set; }
        public long? Gallery3 { get; set; }
        public FileDto? Image { get; set; }
        public FileDto? Image1 { get; set; }
        public FileDto? Image2 { get; set; }
        public FileDto? Image3 { get; set; }
        public FileDto? Image4 { get; set; }
        public FileDto? Image5 { get; set; }
        public ClientLightDto? Author { get; set; }
        public GalleryDto? GalleryDto1 { get; set; }
        public GalleryDto? GalleryDto2 { get; set; }
        public GalleryDto? GalleryDto3 { get; set; }
        public List<BlogCategoryDto>? BlogCategories { get; set; }
        public List<ProductDto>? RelatedProducts1 { get; set; }
        public List<ProductDto>? RelatedProducts2 { get; set; }
        public List<ProductDto>? RelatedProducts3 { get; set; }
        public List<ProductDto>? RelatedProducts4 { get; set; }
        public List<FeatureDto>? RelatedProductFeatures1 { get; set; }
        public List<FeatureDto>? RelatedProductFeatures2 { get; set; }
        public List<FeatureDto>? RelatedProductFeatures3 { get; set; }
        public List<FeatureDto>? RelatedProductFeatures4 { get; set; }
        public List<BlogTagDto>? Tags { get; set; }
        /// <summary>
        /// BlogCategoryIds is a plain id array kept alongside the BlogCategories objects; nothing
        /// in this class keeps the two in agreement.
        /// </summary>
        public long[]? BlogCategoryIds { get; set; }
    }
}
