// Stand-in for the game-data web service: on loopback, answers an HTTP GET for /<package name> with
// that game's JSON, and 404 for any name it does not hold.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public static class GameDataService
{
    /// <summary>
    /// Serves the JSON under the package name on a free port; returns the service's address.
    /// </summary>
    public static string Start(string packageName, string json)
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string address = "http://localhost:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(address);
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                bool known = context.Request.Url.AbsolutePath == "/" + packageName;
                byte[] body = Encoding.UTF8.GetBytes(known ? json : "no game with this package name");
                context.Response.StatusCode = known ? 200 : 404;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }) { IsBackground = true }.Start();
        return address;
    }
}
