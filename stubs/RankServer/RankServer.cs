// Stand-in for the game's leaderboard server, which cannot be had: a small HTTP server on loopback
// that keeps the submitted names and scores in memory, for as long as it runs. It answers
//   GET  /api/rank?key=KEY                 [1, count, [{"score": S, "name": N}, ...]], best first
//   POST /api/score (form: key, name, score) [1] once stored, [-2] when the name is stored already
// and [-1] for another key, [0] when name or score is missing or score is not a number.
// Start: dotnet run --project stubs/RankServer -- http://127.0.0.1:5080/ YOUR_API_KEY
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Web;

public class RankServer
{
    private string key;
    private Dictionary<string, int> scores = new Dictionary<string, int>();

    public static void Main(string[] args)
    {
        Start(args[0], args[1]);
        Console.WriteLine("leaderboard stand-in listening on " + args[0]);
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>
    /// Listens on the address (a prefix such as http://127.0.0.1:5080/) and answers on a thread of its own.
    /// </summary>
    public static void Start(string address, string key)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(address);
        listener.Start();
        RankServer server = new RankServer { key = key };
        new Thread(() => server.Serve(listener)) { IsBackground = true }.Start();
    }

    private void Serve(HttpListener listener)
    {
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            HttpListenerRequest request = context.Request;
            object reply = null;
            if (request.HttpMethod == "GET" && request.Url.AbsolutePath == "/api/rank")
            {
                reply = Rank(request.QueryString["key"]);
            }
            else if (request.HttpMethod == "POST" && request.Url.AbsolutePath == "/api/score")
            {
                NameValueCollection form = HttpUtility.ParseQueryString(new StreamReader(request.InputStream).ReadToEnd());
                reply = Score(form["key"], form["name"], form["score"]);
            }
            else
            {
                context.Response.StatusCode = 404;
            }
            byte[] body = Encoding.UTF8.GetBytes(reply == null ? string.Empty : JsonSerializer.Serialize(reply));
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    private object[] Rank(string givenKey)
    {
        if (givenKey != key)
        {
            return new object[] { -1 };
        }
        List<Dictionary<string, object>> entries = scores.OrderByDescending(entry => entry.Value)
            .Select(entry => new Dictionary<string, object> { { "score", entry.Value }, { "name", entry.Key } })
            .ToList();
        return new object[] { 1, entries.Count, entries };
    }

    private object[] Score(string givenKey, string name, string score)
    {
        int value;
        if (givenKey != key)
        {
            return new object[] { -1 };
        }
        if (string.IsNullOrEmpty(name) || !int.TryParse(score, out value))
        {
            return new object[] { 0 };
        }
        if (scores.ContainsKey(name))
        {
            return new object[] { -2 };
        }
        scores[name] = value;
        return new object[] { 1 };
    }
}
