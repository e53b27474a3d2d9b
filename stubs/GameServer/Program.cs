// Stand-in for the game's server, not a rebuild of it: a console program that listens on
// 127.0.0.1 at the port it is given and answers each line of a posted body (one request a line)
// with one line, in the shape the request's Parse reads, from what it holds in memory.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace GameServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = int.Parse(args.Length > 0 ? args[0] : "5080");
            var state = new ServerState();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("game server stand-in listening on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                byte[] answer = Encoding.UTF8.GetBytes(state.Answer(body));
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }
    }
}
