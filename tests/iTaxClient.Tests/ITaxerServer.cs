using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace iTaxClient.Tests
{
    /// <summary>
    /// Starts the iTaxer stand-in (stubs/iTaxer) on 127.0.0.2 and points Config at it, with stubs/browser first on PATH
    /// and the settings file in a folder of the test run's own.
    /// </summary>
    public sealed class ITaxerServer : IDisposable
    {
        private static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
        private readonly Process process;
        private readonly int port;

        static ITaxerServer()
        {
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Root, "stubs", "browser") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "iTaxClient.Tests"));
        }

        public ITaxerServer() : this("")
        {
        }

        internal ITaxerServer(string arguments)
        {
            // Binding to port 0 lets the OS pick a free port, and the listener is then stopped so
            // the child process can bind that port.
            var listener = new TcpListener(IPAddress.Parse("127.0.0.2"), 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // Takes the build configuration from the test output path. For example,
            // .../bin/Debug/net10.0/ trims to .../bin/Debug/net10.0, whose parent is
            // .../bin/Debug, giving Debug, so the iTaxer build of the same configuration is
            // started.
            var configuration = Path.GetFileName(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\')));
            var dll = Path.Combine(Root, "stubs", "iTaxer", "bin", configuration, "net10.0", "iTaxer.dll");
            process = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --urls https://127.0.0.2:{port} {arguments}") { UseShellExecute = false })!;
            Use();
            // Polls until the server answers, 200 ms apart, and gives up with a TimeoutException
            // after 151 failed retries, about 30 seconds.
            for (int i = 0; !iTaxService.CheckConnection().Result; i++)
            {
                if (i > 150) throw new TimeoutException("the iTaxer stand-in did not start");
                Thread.Sleep(200);
            }
        }

        public void Use()
        {
            Config.iTaxerHostAddress = "127.0.0.2";
            Config.iTaxerPort = port;
            Config.UseAuth = false;
        }

        /// <summary>Authorize as btnAuth_Click does.</summary>
        public static async Task<AppUser> Authorize(string userId)
        {
            var user = (await iTaxService.GetAppUsers()).Single(u => u.UserId == userId);
            await iTaxService.Authenticate(user, Webhook.GetAuthCode(user.ApplicationPort, user.AuthUrl, TimeSpan.FromSeconds(30)));
            return user;
        }

        public void Dispose()
        {
            process.Kill();
            process.Dispose();
        }

        private static string FindRoot(string directory)
        {
            return File.Exists(Path.Combine(directory, "iTaxClient.sln")) ? directory : FindRoot(Path.GetDirectoryName(directory.TrimEnd('/', '\\')));
        }
    }

    [CollectionDefinition("iTaxer")]
    public class ITaxerCollection : ICollectionFixture<ITaxerServer>
    {
    }
}
