// Stand-in for the dispatch service: an HTTP server on loopback that answers the editor's
// "reload script" request and prints the name of the script it was asked to reload.
using System;
using System.Net;
using System.Text;

namespace DispatchService
{
    static class Program
    {
        /// <summary>
        /// Usage: DispatchService.exe [port] (default 8700). Serves http://127.0.0.1:port/ until killed.
        /// </summary>
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8700;
            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            Console.WriteLine("Dispatch service stand-in listening on http://127.0.0.1:{0}/", port);
            Console.Out.Flush();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string name = context.Request.QueryString["name"];
                string reply;
                if (context.Request.Url.AbsolutePath.TrimEnd('/').Equals("/reloadscript", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(name))
                {
                    Console.WriteLine("Reload script: {0}", name);
                    Console.Out.Flush();
                    reply = "Reloaded " + name;
                }
                else
                {
                    context.Response.StatusCode = 404;
                    reply = "Unknown request";
                }
                byte[] body = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "text/plain";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}
