/*
 * Stands in for the device's HTTP library: WebRequest fetches a URL and WebResponse reads what
 * came back. Both hand on to System.Net, so the http_proxy environment variable applies.
 */
using System.IO;

namespace HTTP
{
    public class WebRequest
    {
        private readonly string url;

        public WebRequest(string url)
        {
            this.url = url;
        }

        // Milliseconds, as System.Net takes them.
        public int TimeOut { get; set; } = 100000;

        public System.Net.WebResponse GetResponse()
        {
            System.Net.WebRequest request = System.Net.WebRequest.Create(url);
            request.Timeout = TimeOut;
            return request.GetResponse();
        }
    }

    public class WebResponse
    {
        // The response that WebRequest.GetResponse returned.
        public System.Net.WebResponse Value { get; set; }

        public Stream GetStream()
        {
            return Value.GetResponseStream();
        }

        public string GetString()
        {
            using (StreamReader reader = new StreamReader(Value.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        public void Close()
        {
            Value.Close();
        }
    }
}
