/*
 * Checks the helper components, one case per test: HttpService posting and getting against a local
 * HttpListener, its retries when nothing listens, and its survival across level loads. It also
 * covers the image effects' blit parameters, the raycast filter, colour parsing, transform lookup
 * and the version bridge. HTTP cases run real requests on other threads while Await pumps Host
 * frames, so both game time and wall time pass.
 */
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class HelperTests : GameTest
{
    /// <summary>
    /// Binding to port 0 lets the system pick an unused port. The listener stops at once, so only
    /// the number is kept: a server uses it, or, in the retry test, it names a URL where nothing
    /// listens.
    /// </summary>
    static string FreeUrl()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return "http://127.0.0.1:" + port + "/";
    }

    // A server on this machine that answers each request with its method, content type and body.
    static HttpListener Serve(string url)
    {
        var server = new HttpListener();
        server.Prefixes.Add(url);
        server.Start();
        // Each reply is the method, content type and body joined by single spaces. A GET has no
        // content type and an empty body, so it answers "GET  " with two spaces.
        Task.Run(async () =>
        {
            while (server.IsListening)
            {
                var context = await server.GetContextAsync();
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                byte[] answer = Encoding.UTF8.GetBytes(context.Request.HttpMethod + " " + context.Request.ContentType + " " + body);
                context.Response.OutputStream.Write(answer);
                context.Response.Close();
            }
        });
        return server;
    }

    /// <summary>
    /// Gives send a callback that stores its two arguments, then runs frames until the callback
    /// fires or 20 wall-clock seconds pass. A Stopwatch is used because Host.Frame advances game
    /// time, not real time. If no callback came, result.Value throws InvalidOperationException.
    /// </summary>
    static (bool, string) Await(System.Action<System.Action<bool, string>> send)
    {
        (bool, string)? result = null;
        send((success, text) => result = (success, text));
        var watch = Stopwatch.StartNew();
        while (result == null && watch.Elapsed.TotalSeconds < 20)
        {
            Host.Frame();
            Thread.Sleep(1);
        }
        return result.Value;
    }

    [Fact]
    public void PostAndGetCallBackWithTheResponse()
    {
        string url = FreeUrl();
        using var server = Serve(url);
        // The test expects Post to send the text with content type text/json and to report success
        // with the echoed reply.
        Assert.Equal((true, "POST text/json {\"id\":1}"), Await(done => HttpService.Instance.Post(url, "{\"id\":1}", done)));
        Assert.Equal((true, "GET  "), Await(done => HttpService.Instance.Get(url, done)));
    }

    [Fact]
    public void WithNoServerEachTriesThreeTimesASecondApartThenFails()
    {
        string url = FreeUrl();
        // With no server the callback reports failure, and the test expects exactly three logged
        // Post tries. At least 3 game seconds must pass, and the Get then needs 3 more.
        Assert.False(Await(done => HttpService.Instance.Post(url, "{}", done)).Item1);
        Assert.Equal(3, Host.log.FindAll(line => line.StartsWith("WWW Post, try:")).Count);
        float posted = Time.time;
        Assert.True(posted >= 3);
        Assert.False(Await(done => HttpService.Instance.Get(url, done)).Item1);
        Assert.True(Time.time - posted >= 3);
    }

    [Fact]
    public void HttpServiceIsOneObjectThatSurvivesLevelLoads()
    {
        var service = HttpService.Instance;
        Application.LoadLevel("other");
        Host.Frame();
        // The test expects the service to still test true after the load and to be the same
        // instance Instance returns.
        Assert.True(service);
        Assert.Same(service, HttpService.Instance);
    }

    [Fact]
    public void ImageEffectsHandTheirMaterialToTheBlit()
    {
        var camera = Make<Camera>();
        camera.gameObject.AddComponent<SepiaToneEffect>().shader = new Shader { name = "Sepia" };
        camera.gameObject.AddComponent<TwirlEffect>().shader = new Shader { name = "Twirl" };
        var vortex = camera.gameObject.AddComponent<VortexEffect>();
        vortex.shader = new Shader { name = "Vortex" };
        vortex.angle = 30;
        Host.Frame();
        Assert.True(Logged("Graphics.Blit Sepia"));
        // Twirl, left at its defaults, is expected at angle 50 and radius 0.3, while Vortex, given
        // angle 30, blits at radius 0.4.
        Assert.True(Logged("Graphics.Blit Twirl _Angle=50 _CenterRadius=(0.5, 0.5, 0.3, 0.3)"));
        Assert.True(Logged("Graphics.Blit Vortex _Angle=30 _CenterRadius=(0.5, 0.5, 0.4, 0.4)"));
    }

    [Fact]
    public void RaycastFilterRefusesEveryPoint()
    {
        Assert.False(Make<IgnoreRaycast>().IsRaycastLocationValid(new Vector2(10, 10), null));
    }

    [Fact]
    public void ColorFromTextOrMagentaWhenShort()
    {
        Assert.Equal(new Color(1, 0.5f, 0, 1), pg_Util.ColorWithString("RGBA(1, 0.5, 0, 1)"));
        // Two components are too few, so magenta is expected instead of a partial colour.
        Assert.Equal(new Color(1, 0, 1, 1), pg_Util.ColorWithString("RGB(1, 0.5)"));
    }

    [Fact]
    public void ContainsFindsATransformAndADestroyedOneMatchesNull()
    {
        Transform a = new GameObject("a").transform, b = new GameObject("b").transform;
        Transform[] both = { a, b };
        Assert.True(both.Contains(b));
        Assert.False(both.Contains(new GameObject("c").transform));
        Assert.False(both.Contains(null));
        // After Destroy the array still holds a, but it is expected to compare equal to null, as a
        // destroyed Unity object does.
        Object.Destroy(a.gameObject);
        Assert.True(both.Contains(null));
    }

    [Fact]
    public void VersionBridgeAnswersAndSetsActive()
    {
        var go = new GameObject("go");
        Assert.Equal((4, false, true), (pbVersionBridge.GetMajorVersion(), pbVersionBridge.IsPro(), pbVersionBridge.StaticBatchingEnabled(go)));
        pbVersionBridge.SetActive(go, false);
        Assert.False(go.activeSelf);
    }
}
