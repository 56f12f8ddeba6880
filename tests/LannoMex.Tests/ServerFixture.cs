using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CyteTraServer;
using LannoMex.Models;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace LannoMex.Tests
{
    /// <summary>
    /// Starts the stand-in server in-process on a free port of 127.0.0.1, with the start data of
    /// seed.json, and points CyteTraSettings at it.
    /// </summary>
    public sealed class ServerFixture : IAsyncLifetime
    {
        public const string ApiKey = "test-key";

        private WebApplication app;

        public CyteTraSettings Settings { get; private set; }

        public async Task InitializeAsync()
        {
            app = StandIn.Build(new[]
            {
                "--urls", "http://127.0.0.1:0",
                "--ApiKey", ApiKey,
                "--AuthToken", "test-token",
                "--SeedFile", Path.Combine(AppContext.BaseDirectory, "seed.json"),
                "--Logging:LogLevel:Default", "Warning"
            });
            await app.StartAsync();
            Settings = new CyteTraSettings(ApiKey, "test-token", app.Urls.Single() + "/v2/");
        }

        public async Task DisposeAsync()
        {
            await app.DisposeAsync();
        }
    }

    /// <summary>
    /// One server for all tests, which run one after another against it.
    /// </summary>
    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}
