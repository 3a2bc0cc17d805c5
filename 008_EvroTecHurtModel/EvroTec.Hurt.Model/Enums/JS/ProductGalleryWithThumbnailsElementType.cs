/*
 * Kinds of product gallery elements and of toast notifications. ProductPhoto and YoutubeVideo have
 * no FriendlyName, and Success (0) is the toast default.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums.JS
{
    public enum ProductGalleryWithThumbnailsElementType
    {
        ProductPhoto = 1,
        YoutubeVideo = 2,
        [FriendlyName("Zdjęcia 360")]
        PanoramicPhoto = 3,
        [FriendlyName("Zdjęcia 3D")]
        ThirdDimensionPhoto = 4
    }

    public enum ToastNotificationType
    {
        Success = 0,
        Notice = 1,
        Info = 2,
        Error =3
    }
}
