/*
 * Checks that a token exported from an authorized user imports into a second user with the same
 * expiration. It then checks that importing an empty string clears that user's token, after which
 * exporting it returns an empty string.
 */
using Xunit;

namespace iTaxClient.Tests
{
    [Collection("iTaxer")]
    public class ImportExportTokenTests
    {
        public ImportExportTokenTests(ITaxerServer server)
        {
            server.Use();
        }

        [Fact]
        public async Task AnExportedTokenImportsIntoAnotherUser()
        {
            var from = await ITaxerServer.Authorize("025123456");
            var token = await iTaxService.ExportToken(from.UserId, from.ApplicationName);

            await iTaxService.ImportToken("031987654", "acme", token);
            var users = await iTaxService.GetAppUsers();
            Assert.NotNull(users.Single(u => u.UserId == "031987654").TokenExpiration);
            Assert.Equal(users.Single(u => u.UserId == from.UserId).TokenExpiration, users.Single(u => u.UserId == "031987654").TokenExpiration);

            // An empty token removes the imported one rather than raising an error.
            await iTaxService.ImportToken("031987654", "acme", "");
            Assert.Null((await iTaxService.GetAppUsers()).Single(u => u.UserId == "031987654").TokenExpiration);
            Assert.Equal(string.Empty, await iTaxService.ExportToken("031987654", "acme"));
        }
    }
}
