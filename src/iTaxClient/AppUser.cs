/*
 * Plain data holder for application, company, user and token-expiry values plus a port and auth
 * URL; every string starts empty, while TokenExpiration stays null until set.
 */
namespace iTaxClient
{
    public class AppUser
    {
        public string ApplicationName { get; set; } = string.Empty;
        public string CompanyName { get; set; } = string.Empty;
        public string CompanyVatNumber { get; set; } = string.Empty;
        public string UserId { get; set; } = string.Empty;
        public string UserName { get; set; } = string.Empty;
        public DateTime? TokenExpiration { get; set; }
        public int ApplicationPort { get; set; }
        public string AuthUrl { get; set; } = string.Empty;
    }
}
