// Stand-in for Unity's UnityWebRequest: a real HTTP GET, done at once when the request is sent.
using System;
using System.IO;
using System.Net.Http;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public string text;
    }

    public class UnityWebRequest : IDisposable
    {
        static HttpClient client = new HttpClient();
        public string url;
        public bool isDone;
        public string error;
        public DownloadHandler downloadHandler = new DownloadHandler();

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest { url = uri };
        }

        public void SendWebRequest()
        {
            try
            {
                // Blocks until the response arrives, while Unity's SendWebRequest starts the
                // request and returns an operation at once.
                using (HttpResponseMessage response = client.Send(new HttpRequestMessage(HttpMethod.Get, url)))
                {
                    downloadHandler.text = new StreamReader(response.Content.ReadAsStream()).ReadToEnd();
                    if (!response.IsSuccessStatusCode)
                    {
                        error = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (HttpRequestException e)
            {
                error = e.Message;
            }
            isDone = true;
        }

        public void Dispose()
        {
        }
    }
}
