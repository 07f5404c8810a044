/*
 * Checks invoice lookup against the shared iTaxer server. A known invoice number returns its
 * issuer and receiver VAT numbers, and an unknown one returns details with an empty issuer rather
 * than null.
 */
using Xunit;

namespace iTaxClient.Tests
{
    [Collection("iTaxer")]
    public class CheckConfNumTests
    {
        public CheckConfNumTests(ITaxerServer server)
        {
            server.Use();
        }

        [Fact]
        public async Task GetInvoiceDetailsFindsAKnownNumberOnly()
        {
            var user = await ITaxerServer.Authorize("025123456");

            var details = await iTaxService.GetInvoiceDetailsAsync(user.UserId, user.ApplicationName, "100200301", "514000001");
            Assert.Equal("516111111", details!.IssuerVatNumber);
            Assert.Equal("514000001", details.ReceiverVatNumber);

            details = await iTaxService.GetInvoiceDetailsAsync(user.UserId, user.ApplicationName, "999999999", "514000001");
            Assert.Equal(string.Empty, details!.IssuerVatNumber);
        }
    }
}
