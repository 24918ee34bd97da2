// Stand-in for the channel and category web services: answers AllChannels from channels.json and categories.json.
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public static class Api
{
    public static void Start(int port)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://*:{port}/");
        listener.Start();
        HttpClient.DefaultProxy = new WebProxy("127.0.0.1", port);
        Task.Run(async () => { while (true) Answer(await listener.GetContextAsync()); });
    }

    static void Answer(HttpListenerContext context)
    {
        var query = context.Request.QueryString;
        bool Is(JToken row, string key) => row[key].ToString(Formatting.None) == query[key];
        string body = null;
        switch (context.Request.Url.Host + context.Request.Url.AbsolutePath)
        {
            case "channels-api.example/api/v_LiveApplication":
                body = new JArray(Read("channels.json").Where(row => query.AllKeys.All(key => Is(row, key)))).ToString();
                break;
            case "categories-api.example/api/CategoryTablesses":
                body = JsonConvert.SerializeObject(Read("categories.json").ToString(Formatting.None));
                break;
        }
        if (body == null)
            context.Response.StatusCode = 404;
        context.Response.Close(Encoding.UTF8.GetBytes(body ?? ""), false);
    }

    static JArray Read(string file) => JArray.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, file)));
}
