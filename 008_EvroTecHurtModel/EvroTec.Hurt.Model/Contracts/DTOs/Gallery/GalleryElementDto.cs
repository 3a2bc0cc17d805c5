/*
 * One element of a gallery: its gallery and file ids, element type, title, description,
 * alternative text, URL, order and optional visibility window. Its WidocznoscId serves
 * IObjectVisibleForClientsVisibilityId. ServiceStack attributes mark the long description and the
 * referenced gallery, file and visibility objects.
 */
using System;
using ServiceStack.DataAnnotations;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Contracts.DTOs.Visibility;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces.Visibility;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Gallery
{
    public class GalleryElementDto : IObjectVisibleForClientsVisibilityId
    {
        public long Id { get; set; }

        public long GalleryId { get; set; }

        public int FileId { get; set; }

        public long? WidocznoscId { get; set; }

        public TypElementuGalerii ElementType { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// StringLengthAttribute.MaxText asks OrmLite for an unbounded text column in place of the
        /// default string length.
        /// </summary>
        [StringLength(StringLengthAttribute.MaxText)]
        public string Description { get; set; }

        public string AlternativeText { get; set; }

        public string Url { get; set; }

        public int Order { get; set; }

        public DateTime? VisibleFrom { get; set; }

        public DateTime? VisibleTo { get; set; }

        /// <summary>
        /// [Reference] makes OrmLite treat Gallery, File and Widocznosc as related objects filled
        /// by its load methods, not as columns of this row.
        /// </summary>
        [Reference]
        public GalleryDto Gallery { get; set; }

        [Reference]
        public FileDto File { get; set; }

        [Reference]
        public VisibilityDto Widocznosc { get; set; }        
    }
}
