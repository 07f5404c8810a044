using Xunit;

namespace iTaxClient.Tests
{
    [Collection("iTaxer")]
    public class AuthorizeTests
    {
        public AuthorizeTests(ITaxerServer server)
        {
            server.Use();
        }

        [Fact]
        public async Task SignInGivesTheUserAToken()
        {
            var user = (await iTaxService.GetAppUsers()).Single(u => u.UserId == "040555777");
            // Users share one server for the whole collection, so this test relies on no other
            // test having signed in 040555777 before it.
            Assert.Null(user.TokenExpiration);

            var code = Webhook.GetAuthCode(user.ApplicationPort, user.AuthUrl, TimeSpan.FromSeconds(30));
            await iTaxService.Authenticate(user, code);

            Assert.True((await iTaxService.GetAppUsers()).Single(u => u.UserId == user.UserId).TokenExpiration > DateTime.Now);
            // Reusing the same code must throw, so a code is accepted once only.
            await Assert.ThrowsAsync<HttpRequestException>(() => iTaxService.Authenticate(user, code));
        }

        [Fact]
        public void NoSignInInTimeIsATimeout()
        {
            // No sign-in completes within the two seconds, so GetAuthCode has to give up with a
            // timeout.
            Assert.Throws<WebhookTimeoutException>(() => Webhook.GetAuthCode(10399, "https://127.0.0.2:1/", TimeSpan.FromSeconds(2)));
        }

        [Fact]
        public async Task ARefusedSignInIsInvalid()
        {
            var user = (await iTaxService.GetAppUsers()).First();

            // An auth URL for user id 000000000 gets its sign-in refused, which GetAuthCode
            // reports as an invalid code.
            Assert.Throws<WebhookInvalidAuthCodeException>(() =>
                Webhook.GetAuthCode(user.ApplicationPort, user.AuthUrl.Replace(user.UserId, "000000000"), TimeSpan.FromSeconds(30)));
        }
    }
}
