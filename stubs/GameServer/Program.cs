// Stand-in for the game's server and for the publisher's HTTP service, started together as one
// program (`dotnet run --project stubs/GameServer`). Plain: no game rules are rebuilt. The game
// server answers each request with its paired response (see GameServer.cs); the publisher service
// serves the zone list, news, CDN and auth answers that SDKManager reads, with one zone that points
// at the game server (see Publisher.cs). Both listen on 127.0.0.1 only.
//
// Settings (environment variables):
//   GAME_SERVER_PORT  TCP port of the game server (default 8091)
//   PUBLISHER_PORT    HTTP port of the publisher service (default 8090, as the SDK stand-in's SDK_URL)
//   GAME_ZONE_ID      id and name of the one zone (default 1001)
using System;
using System.Threading;

public static class Program
{
    public static string Setting(string name, string fallback)
    {
        string value = Environment.GetEnvironmentVariable(name);
        return string.IsNullOrEmpty(value) ? fallback : value;
    }

    public static int Main(string[] args)
    {
        int gamePort = int.Parse(Setting("GAME_SERVER_PORT", "8091"));
        int publisherPort = int.Parse(Setting("PUBLISHER_PORT", "8090"));
        int zoneId = int.Parse(Setting("GAME_ZONE_ID", "1001"));

        GameServer server = new GameServer();
        server.Start(gamePort);
        Publisher publisher = new Publisher(server, zoneId, gamePort);
        publisher.Start(publisherPort);
        Console.WriteLine("game server on 127.0.0.1:" + server.Port + " (" + server.RequestCount + " requests known)");
        Console.WriteLine("publisher service on http://127.0.0.1:" + publisherPort + "/ (zone " + zoneId + ")");

        ManualResetEvent stop = new ManualResetEvent(false);
        Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
        stop.WaitOne();
        publisher.Stop();
        server.Stop();
        return 0;
    }
}
