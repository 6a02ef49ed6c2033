// Stand-in for the anonymous statistics server the game posts to
// (http://stats.example/runers/insert_runersstats.php): it accepts that form POST, appends its
// fields as one JSON line to a file and answers 200. Point stats.example at this machine with an
// /etc/hosts entry (127.0.0.1 stats.example).
// Usage: stats-server [port, default 80] [file, default stats.log]
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Web;

namespace StatsServer
{
    public static class Program
    {
        private const string PATH = "/runers/insert_runersstats.php";
        private static readonly JsonSerializerOptions JSON = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 80;
            string file = args.Length > 1 ? args[1] : "stats.log";

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + port + "/");
            listener.Start();
            Console.WriteLine("Listening on port " + port + ", storing to " + file);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                HttpListenerRequest request = context.Request;
                int status = 404;
                string reply = "Not found";
                if (request.Url.AbsolutePath == PATH && request.HttpMethod == "POST")
                {
                    string body;
                    using (StreamReader reader = new StreamReader(request.InputStream, request.ContentEncoding))
                    {
                        body = reader.ReadToEnd();
                    }
                    NameValueCollection form = HttpUtility.ParseQueryString(body);
                    Dictionary<string, string> fields = new Dictionary<string, string>();
                    foreach (string key in form.AllKeys)
                    {
                        if (key != null)
                        {
                            fields[key] = form[key];
                        }
                    }
                    string line = JsonSerializer.Serialize(fields, JSON);
                    File.AppendAllText(file, line + "\n");
                    Console.WriteLine(line);
                    status = 200;
                    reply = "OK";
                }
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }
    }
}
