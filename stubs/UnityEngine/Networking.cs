// Stand-in for Unity's web requests (UnityEngine.Networking): the request is made for real over HTTP,
// and has finished by the time SendWebRequest returns.
using System;
using System.IO;
using System.Net.Http;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public string text { get; internal set; }
    }

    public class UnityWebRequest : IDisposable
    {
        private static HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        private HttpRequestMessage request;

        public bool isNetworkError { get; private set; }
        public bool isHttpError { get; private set; }
        public string error { get; private set; }
        public DownloadHandler downloadHandler { get; private set; }

        private UnityWebRequest(HttpRequestMessage request)
        {
            this.request = request;
            downloadHandler = new DownloadHandler();
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(new HttpRequestMessage(HttpMethod.Get, uri));
        }

        /// <summary>
        /// Sends the form's fields form-encoded.
        /// </summary>
        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, uri);
            request.Content = new FormUrlEncodedContent(formData.fields);
            return new UnityWebRequest(request);
        }

        /// <summary>
        /// isNetworkError when no answer came, isHttpError on a 4xx or 5xx status; error says why.
        /// Returns nothing to wait on: the coroutine that yields it goes on at once.
        /// </summary>
        public object SendWebRequest()
        {
            try
            {
                using (HttpResponseMessage response = client.Send(request))
                {
                    downloadHandler.text = new StreamReader(response.Content.ReadAsStream()).ReadToEnd();
                    if ((int)response.StatusCode >= 400)
                    {
                        isHttpError = true;
                        error = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e) when (e is HttpRequestException || e is OperationCanceledException)
            {
                isNetworkError = true;
                error = e.Message;
            }
            return null;
        }

        public void Dispose()
        {
            request.Dispose();
        }
    }
}
