/*
 * Tests run a console executable with redirected console streams and host an ASP.NET application
 * in-process; deriving from MarshalByRefObject lets CreateApplicationHost return a proxy, so Get
 * and HelloWithoutSession run inside the hosted app domain.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using Xunit;

public class Tests : MarshalByRefObject
{
    private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

    [Fact]
    public void ConsoleProgramGreetsAlex()
    {
        var output = new StringWriter();
        // One empty input line, so a console read in the executable returns rather than blocking.
        Console.SetIn(new StringReader(Environment.NewLine));
        Console.SetOut(output);
        AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(Dir, "ConsoleClient.exe"));
        Assert.Equal("Hello world, alex!" + Environment.NewLine, output.ToString());
    }

    [Fact]
    public void WebNameLivesInVisitorSession()
    {
        // The physical root is the parent of the test output directory.
        var host = (Tests)ApplicationHost.CreateApplicationHost(typeof(Tests), "/", Path.Combine(Dir, ".."));
        Assert.Equal("Hello world, bob!", host.Get("name=bob"));
        // A query-less second request expects an empty name, so the name from the first request is
        // not carried over.
        Assert.Equal("Hello world, !", host.Get(""));
        Assert.Equal("Hello world, ann!", host.HelloWithoutSession());
    }

    public string Get(string query)
    {
        var output = new StringWriter();
        HttpRuntime.ProcessRequest(new SimpleWorkerRequest("Default.aspx", query, output));
        return output.ToString().Trim();
    }

    public string HelloWithoutSession()
    {
        // Gives the class a current HttpContext built without any prior request or session.
        HttpContext.Current = new HttpContext(new SimpleWorkerRequest("", "", null));
        return new DesiredPortableClassLibrary.DesiredClass { Name = "ann" }.GetHello();
    }
}
