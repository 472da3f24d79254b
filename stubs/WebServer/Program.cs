// Stand-in for the program's web server (news feed, package updates and usage reports), which
// cannot be had here. mono WebServer.exe <folder> listens on http://localhost:8020/ until stopped:
// GET /feed.html and GET /dna/<name> answer with that file from the folder (404 when missing);
// GET /feedback?... appends the query to feedback.log in the folder and answers with a short text.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace WebServer
{
    class Program
    {
        const string PREFIX = "http://localhost:8020/";

        static int Main(string[] args)
        {
            if (args.Length != 1 || !Directory.Exists(args[0]))
            {
                Console.Error.WriteLine("usage: WebServer.exe <folder>");
                return 1;
            }
            string folder = Path.GetFullPath(args[0]);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(PREFIX);
            listener.Start();
            Console.WriteLine("Serving " + folder + " on " + PREFIX);
            for (; ; )
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Answer(context, folder);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e.Message);
                }
                context.Response.Close();
            }
        }

        static void Answer(HttpListenerContext context, string folder)
        {
            string path = context.Request.Url.AbsolutePath;
            Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
            byte[] body;
            if (path == "/feedback")
            {
                File.AppendAllText(Path.Combine(folder, "feedback.log"), context.Request.Url.Query + Environment.NewLine);
                string id = context.Request.QueryString["id"];
                string reply = (context.Request.QueryString["err"] != null)
                    ? "Error report from " + id + " received."
                    : "Report from " + id + " received: " + context.Request.QueryString["n"] + " records, package version " + context.Request.QueryString["v"] + ".";
                body = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "text/plain; charset=utf-8";
            }
            else
            {
                string file = (path == "/feed.html" || (path.StartsWith("/dna/") && path.IndexOf('/', 5) < 0 && path.IndexOf("..") < 0))
                    ? Path.Combine(folder, path.Substring(1)) : null;
                if (file == null || !File.Exists(file))
                {
                    context.Response.StatusCode = 404;
                    return;
                }
                body = File.ReadAllBytes(file);
                context.Response.ContentType = file.EndsWith(".html") ? "text/html; charset=utf-8" : "application/octet-stream";
            }
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
