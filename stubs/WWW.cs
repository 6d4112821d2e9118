// Stand-in for Unity's WWW: a real HTTP request (GET, or POST with the body and headers) that a
// coroutine waits on; error is null on success and text is the body.
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task<(string error, string text)> request;

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers) { request = Send(url, postData, headers); }

        public bool isDone => request.IsCompleted;
        public string error => request.Result.error;
        /// <summary>
        /// Reading text before isDone blocks here until the request ends; Unity's WWW returns empty
        /// text instead.
        /// </summary>
        public string text => request.Result.text;

        static async Task<(string, string)> Send(string url, byte[] postData, Dictionary<string, string> headers)
        {
            var message = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
            if (postData != null)
            {
                message.Content = new ByteArrayContent(postData);
                foreach (var header in headers)
                    if (!message.Headers.TryAddWithoutValidation(header.Key, header.Value))
                    {
                        message.Content.Headers.Remove(header.Key);
                        message.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                    }
            }
            try
            {
                using var response = await client.SendAsync(message);
                string body = await response.Content.ReadAsStringAsync();
                return (response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase, body);
            }
            catch (HttpRequestException e)
            {
                return (e.Message, "");
            }
        }
    }
}
