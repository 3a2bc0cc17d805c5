// Shared by the HTTP stand-ins under stubs/ (Orbea, Freshdesk, FedEx, TNT): the HttpListener loop on 127.0.0.1
// that hands each request to the stand-in's own handler, and the reading of a request body.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace EvroTec.Stubs
{
    internal static class StandInListener
    {
        /// <summary> Listens on http://127.0.0.1:port/ until the process ends; a handler's exception answers 500. </summary>
        public static int Run(int port, string description, Action<HttpListenerContext> handle)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"{description} listening on http://127.0.0.1:{port}/");
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    handle(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    context.Response.StatusCode = 500;
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        public static string ReadBody(HttpListenerContext context)
        {
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
