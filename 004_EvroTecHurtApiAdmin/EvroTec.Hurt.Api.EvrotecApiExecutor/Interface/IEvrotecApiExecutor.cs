/*
 * Contract for calling the platform API with relative URLs: reads return a list envelope, a
 * dictionary or raw text, and list writes can be split into batches sized by the caller, 0 meaning
 * one request.
 */
using EvroTec.Hurt.Api.EvrotecApiExecutor.Enums;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.EvrotecApiExecutor.Interface
{
    /// <summary>
    /// Wykonuje zapytania do api platformy (adresy wzgledne, np. "api3/address")
    /// </summary>
    public interface IEvrotecApiExecutor
    {
        /// <summary>
        /// UrlSegment parameters fill {name} placeholders in the url; the other types become query
        /// pairs.
        /// </summary>
        ApiListResponse<T> Get<T>(string url, params (string Name, object Value, ParamType Type)[] parameters);

        Dictionary<TKey, TValue> Get<TKey, TValue>(string url);

        string GetSerializedData(string url);

        void Post(string url);

        void Post<T>(string url, T content);

        void Post<T>(string url, List<T> content, int maxBatchSize = 0);

        List<TResult> Post<TContent, TResult>(string url, List<TContent> content, int maxBatchSize);

        List<T> PostFile<T>(string url, string localFilePath, Dictionary<string, string> headers);

        void Put<T>(string url, T content);

        void Put<T>(string url, List<T> content, int maxBatchSize = 0);

        void Delete(string url);

        void Delete<T>(string url, List<T> content, int maxBatchSize = 0);

        List<TResult> Delete<TContent, TResult>(string url, List<TContent> content, int maxBatchSize);
    }
}
