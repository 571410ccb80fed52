using System;
using System.Net;

namespace DM.Library.Core
{
    /// <summary>
    /// Talks to the dispatch service over HTTP.
    /// </summary>
    public class ServiceClient
    {
        public ServiceClient(string url)
        {
            Url = url;
        }

        public string Url { get; private set; }

        /// <summary>
        /// Asks the service to load one script again from the database; a failed request throws.
        /// </summary>
        public void ReloadScript(string name)
        {
            using (var client = new WebClient())
            {
                client.UploadString(Url.TrimEnd('/') + "/reloadscript?name=" + Uri.EscapeDataString(name), "");
            }
        }
    }
}
