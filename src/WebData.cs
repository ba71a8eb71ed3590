/*
 * Asks a web server, with a request for headers only, when a file last changed.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace ZalleDor
{
    public static class WebData
    {
        // Asks the web server when the file at URL last changed (HEAD request): its Last-Modified text, "" when none.
        public static string DetermineWhenLastUpdated(string URL, string encoding, bool ShowErrors, string UserAgent)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URL);
                request.Method = "HEAD";
                // The timeout is 10000 ms: a server that does not answer within ten seconds makes
                // GetResponse throw, and the catch turns that into "".
                request.Timeout = 10000;
                // An empty UserAgent leaves the request's default in place.
                if (UserAgent.Length > 0) request.UserAgent = UserAgent;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return response.Headers["Last-Modified"] ?? "";
                }
            }
            catch (Exception ex)
            {
                // Any failure, an HTTP error status included, returns ""; the message box appears
                // only when ShowErrors is set.
                if (ShowErrors) MessageBox.Show(ex.Message, "Error reaching " + URL, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return "";
            }
        }
    }
}
