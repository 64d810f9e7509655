using System.Configuration;
using System.Net;
using System.Text;

namespace _5NetUtil
{
    /// <summary>
    /// Asks the SMS provider's URL-shortening service (address in the "UrlShortenerAddress" setting)
    /// for the short address of a URL: the long URL is posted as text, the short one comes back as text
    /// </summary>
    public static class UrlShortener
    {
        public static string GetShortCmURL(string p_longUrl)
        {
            using (WebClient l_client = new WebClient())
            {
                l_client.Encoding = Encoding.UTF8;
                l_client.Headers[HttpRequestHeader.ContentType] = "text/plain; charset=utf-8";
                return l_client.UploadString(ConfigurationManager.AppSettings["UrlShortenerAddress"], p_longUrl).Trim();
            }
        }
    }
}
