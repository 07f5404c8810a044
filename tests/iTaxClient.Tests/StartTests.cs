/*
 * Checks the user list from the shared server. It then starts a second server that requires
 * credentials and shows that GetAppUsers succeeds with the configured pair and throws
 * HttpRequestException with a wrong password.
 */
using Xunit;

namespace iTaxClient.Tests
{
    [Collection("iTaxer")]
    public class StartTests
    {
        public StartTests(ITaxerServer server)
        {
            server.Use();
        }

        [Fact]
        public async Task GetAppUsersListsTheCompaniesAndUsers()
        {
            var users = (await iTaxService.GetAppUsers()).ToList();

            Assert.Equal(new[] { "acme", "acme", "globex" }, users.Select(u => u.ApplicationName));
            Assert.Equal("Acme Ltd", users[0].CompanyName);
            Assert.Equal(10301, users[0].ApplicationPort);
            Assert.Contains("/authorize?userid=031987654&applicationname=acme", users[1].AuthUrl);
        }

        [Fact]
        public async Task GetAppUsersSendsTheCredentials()
        {
            // Its constructor points Config at this server. After it is disposed, the next test's
            // constructor calls Use, which aims Config back at the shared server and turns UseAuth
            // off.
            using var guarded = new ITaxerServer("--AuthUsername admin --AuthPassword secret");
            Config.UseAuth = true;
            Config.AuthUsername = "admin";
            Config.AuthPassword = "secret";
            Assert.Equal(3, (await iTaxService.GetAppUsers()).Count());

            Config.AuthPassword = "wrong";
            await Assert.ThrowsAsync<HttpRequestException>(() => iTaxService.GetAppUsers());
        }
    }
}
