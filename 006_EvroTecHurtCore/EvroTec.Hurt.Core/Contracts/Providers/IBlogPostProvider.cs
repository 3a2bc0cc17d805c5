/*
 * Contract for blog posts: create needs an IKlient, update and single reads take a languageId,
 * related product ids are selected by TypProduktuDoWiswietlania, four calls each return a filtered
 * key/value dictionary of one kind of post field, and posts can be filled in bulk.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.Contracts.DTOs.Blog;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IBlogPostProvider
{
    long CreatePost(BlogPostDto blogPostDto, IKlient klient);
    void RemovePost(long postId);
    long UpdatePost(long postId, BlogPostDto blogPostDto, int languageId);
    BlogPostDto GetSinglePost(long postId, int languageId, IKlient client);
    HashSet<long> GetRelatedProductsIdsByProductType(long postId, TypProduktuDoWiswietlania productTypeToShow);
    Dictionary<string,string> GetBlogPostTextFieldsDictionary(List<string> keyFilter, string valueFilter);
    Dictionary<string,string> GetBlogPostDateFieldsDictionary(List<string> keyFilter, string valueFilter);
    Dictionary<string,string> GetBlogPostImageFieldsDictionary(List<string> keyFilter, string valueFilter);
    Dictionary<string,string> GetBlogPostGalleryFieldsDictionary(List<string> keyFilter, string valueFilter);
    void FillBlogPosts(params BlogPostDto[] blogPosts);
}
