/*
 * Static HTTP client for the service at Config.iTaxerUrl. It checks health, lists users and
 * authenticates, and sends a PCN file to be updated, getting back the file and its incomplete
 * indices. It also looks up invoice details by confirmation number and exports or imports a token.
 * Each call builds its own HttpClient, whose handler accepts a server certificate with no policy
 * errors or any certificate for a loopback address. Where Config.UseAuth is checked, Basic
 * credentials from Config are attached. The alias binds JsonSerializer to System.Text.Json,
 * because Newtonsoft.Json also brings a JsonSerializer type into scope.
 */
using System.Text;
using System.Text.Json;
using System.Net;
using System.Net.Http.Json;
using System.Net.Security;
using System.Net.Sockets;
using Newtonsoft.Json;
using JsonSerializer = System.Text.Json.JsonSerializer;

namespace iTaxClient
{
    internal static class iTaxService
    {
        /// <summary>
        /// Certificate errors are tolerated only for loopback URIs, so remote hosts still need a
        /// valid chain; a null RequestUri counts as not loopback.
        /// </summary>
        private static bool ValidateCertificate(HttpRequestMessage request, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None || (request.RequestUri?.IsLoopback ?? false);
        }

        /// <summary>
        /// A network error, timeout or non-success status from /health all end in the catch-all and
        /// become false.
        /// </summary>
        public static async Task<bool> CheckConnection()
        {
            try
            {
                HttpClient httpClient = new HttpClient(
                    new HttpClientHandler()
                    {
                        ServerCertificateCustomValidationCallback = (request, certificate, chain, errors) =>
                        {
                            return ValidateCertificate(request, errors);
                        }
                    });
                httpClient.BaseAddress = Config.iTaxerUrl;
                var response = await httpClient.GetAsync("/health");
                response.EnsureSuccessStatusCode();
                return true;
            }
            catch
            {
                return false;
            }
        }

        // AUTH
        public static async Task<IEnumerable<AppUser>> GetAppUsers()
        {
            HttpClient httpClient = new HttpClient(
                new HttpClientHandler()
                {
                    ServerCertificateCustomValidationCallback = (request, certificate, chain, errors) =>
                    {
                        return ValidateCertificate(request, errors);
                    }
                });
            httpClient.BaseAddress = Config.iTaxerUrl;
            if (Config.UseAuth)
            {
                // Basic scheme: base64 of the UTF-8 bytes of "username:password".
                httpClient.DefaultRequestHeaders.Add("Authorization",
                    "Basic " + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Config.AuthUsername + ":" + Config.AuthPassword)));
            }


            HttpResponseMessage response = await httpClient.GetAsync("/auth/users");
            response.EnsureSuccessStatusCode();
            var stream = await response.Content.ReadAsStreamAsync();
            var options = new JsonSerializerOptions();
            // System.Text.Json matches property names case-sensitively by default; this lets JSON
            // names bind regardless of their casing.
            options.PropertyNameCaseInsensitive = true;
            // A JSON null body yields an empty array instead of null.
            return JsonSerializer.Deserialize<AppUser[]>(stream, options) ?? Array.Empty<AppUser>();
        }

        public static async Task Authenticate(AppUser user, string authcode)
        {
            HttpClient httpClient = new HttpClient(
                new HttpClientHandler()
                {
                    ServerCertificateCustomValidationCallback = (request, certificate, chain, errors) =>
                    {
                        return ValidateCertificate(request, errors);
                    }
                });
            httpClient.BaseAddress = Config.iTaxerUrl;
            // User id, application name and code travel in the query string with no body; only a
            // success status is checked.
            HttpResponseMessage response = await
                httpClient.PostAsync(
                    $"/auth?userid={user.UserId}&applicationname={user.ApplicationName}&code={authcode}", null);
            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Request body for /invoice/pcn: each file is the base64 of its raw bytes, and CsvFile
        /// stays null when no CSV is given.
        /// </summary>
        public class PCNRequest
        {
            public string PcnFile { get; set; } = string.Empty;
            public string? CsvFile { get; set; }
        }

        /// <summary>
        /// Response of /invoice/pcn: the updated file as base64, plus the indices that become the
        /// new PCNFile's incomplete set.
        /// </summary>
        public class PCNResponse
        {
            public string PcnFile { get; set; } = string.Empty;
            public IEnumerable<int> Incomplete { get; set; } = Enumerable.Empty<int>();
        }

        public static async Task<PCNFile> PCNUpdate(string pcnPath, string? csvPath = null)
        {
            // Timeout comes from Config.PCNTimeout rather than the HttpClient default.
            using var httpClient = new HttpClient(new HttpClientHandler()
            {
                ServerCertificateCustomValidationCallback = (request, certificate, chain, errors) => ValidateCertificate(request, errors)
            })
            {
                BaseAddress = Config.iTaxerUrl,
                Timeout = Config.PCNTimeout
            };

            PCNRequest pcnRequest = new PCNRequest();

            // A null or missing PCN path throws NullReferenceException before any request is sent.
            // A missing CSV path is skipped without error and leaves CsvFile null.
            if (pcnPath == null || !File.Exists(pcnPath)) throw new NullReferenceException();
            pcnRequest.PcnFile = Convert.ToBase64String(File.ReadAllBytes(pcnPath));
            if (csvPath != null && File.Exists(csvPath)) pcnRequest.CsvFile = Convert.ToBase64String(File.ReadAllBytes(csvPath));

            HttpResponseMessage response = await httpClient.PostAsJsonAsync<PCNRequest>("/invoice/pcn", pcnRequest);
            response.EnsureSuccessStatusCode();
            string content = await response.Content.ReadAsStringAsync();


            var options = new JsonSerializerOptions();
            options.PropertyNameCaseInsensitive = true;

            // A JSON null body throws; an invalid base64 PcnFile makes Convert.FromBase64String
            // throw FormatException.
            var res = JsonSerializer.Deserialize<PCNResponse>(content, options) ?? throw new NullReferenceException();

            // The result is parsed from the server's returned bytes, not from the file that was
            // sent.
            return new PCNFile(new MemoryStream(Convert.FromBase64String(res.PcnFile)), res.Incomplete);
        }

        /// <summary>
        /// Same exchange as the path overload, but the PCN is serialised from memory through
        /// ToMemoryStream, and the CSV must already be base64.
        /// </summary>
        public static async Task<PCNFile> PCNUpdate(PCNFile pcn, string? csvB64 = null)
        {
            using var httpClient = new HttpClient(new HttpClientHandler()
            {
                ServerCertificateCustomValidationCallback = (request, certificate, chain, errors) => ValidateCertificate(request, errors)
            })
            {
                BaseAddress = Config.iTaxerUrl,
                Timeout = Config.PCNTimeout
            };

            PCNRequest data = new PCNRequest()
            {
                PcnFile = Convert.ToBase64String(pcn.ToMemoryStream().ToArray()),
                CsvFile = csvB64
            };

            HttpResponseMessage response = await httpClient.PostAsJsonAsync<PCNRequest>("/invoice/pcn", data);
            response.EnsureSuccessStatusCode();
            string content = await response.Content.ReadAsStringAsync();


            var options = new JsonSerializerOptions();
            options.PropertyNameCaseInsensitive = true;

            var res = JsonSerializer.Deserialize<PCNResponse>(content, options) ?? throw new NullReferenceException();

            return new PCNFile(new MemoryStream(Convert.FromBase64String(res.PcnFile)), res.Incomplete);
        }

        /// <summary>
        /// Only the status code matters: the body is ignored, and a failure status returns false
        /// instead of throwing, though network errors still throw.
        /// </summary>
        public static async Task<bool> CheckConfirmationNumber(string UserId, string ApplicationName, string ConfNum, string ReceiverVatNum, string? IssuerVatNum = null)
        {
            using var httpClient = new HttpClient(new HttpClientHandler()
            {
                ServerCertificateCustomValidationCallback = (request, certificate, chain, errors) => ValidateCertificate(request, errors)
            })
            {
                BaseAddress = Config.iTaxerUrl
            };
            if (Config.UseAuth)
            {
                httpClient.DefaultRequestHeaders.Add("Authorization",
                    "Basic " + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Config.AuthUsername + ":" + Config.AuthPassword)));
            }

            string requestString = $"UserId={UserId}&ApplicationName={ApplicationName}&ConfirmationNumber={ConfNum}&CustomerVatNumber={ReceiverVatNum}";
            // IssuerVatNumber is added only when it is non-null and non-empty.
            if (!string.IsNullOrEmpty(IssuerVatNum))
                requestString += $"&IssuerVatNumber={IssuerVatNum}";

            HttpResponseMessage response = await httpClient.GetAsync("/invoice/details?" + requestString);
            return response.IsSuccessStatusCode;
        }

        /// <summary>
        /// Sends the same query as CheckConfirmationNumber but returns the parsed body, or null on
        /// a non-success status. Newtonsoft.Json matches property names case-insensitively by
        /// default, so no options are set.
        /// </summary>
        public static async Task<InvoiceDetails?> GetInvoiceDetailsAsync(string UserId, string ApplicationName, string ConfNum, string ReceiverVatNum, string? IssuerVatNum = null)
        {
            using var httpClient = new HttpClient(new HttpClientHandler()
            {
                ServerCertificateCustomValidationCallback = (request, certificate, chain, errors) => ValidateCertificate(request, errors)
            })
            {
                BaseAddress = Config.iTaxerUrl
            };
            if (Config.UseAuth)
            {
                httpClient.DefaultRequestHeaders.Add("Authorization",
                    "Basic " + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Config.AuthUsername + ":" + Config.AuthPassword)));
            }
            string requestString = $"UserId={UserId}&ApplicationName={ApplicationName}&ConfirmationNumber={ConfNum}&CustomerVatNumber={ReceiverVatNum}";
            if (!string.IsNullOrEmpty(IssuerVatNum))
                requestString += $"&IssuerVatNumber={IssuerVatNum}";

            HttpResponseMessage response = await httpClient.GetAsync("/invoice/details?" + requestString);
            if (!response.IsSuccessStatusCode) return null;
            var content = await response.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<InvoiceDetails>(content);
        }

        /// <summary>
        /// Returns the response body as raw text, without JSON decoding.
        /// </summary>
        public static async Task<string> ExportToken(string UserId, string ApplicationName)
        {
            using var httpClient = new HttpClient(new HttpClientHandler()
            {
                ServerCertificateCustomValidationCallback = (request, certificate, chain, errors) => ValidateCertificate(request, errors)
            })
            {
                BaseAddress = Config.iTaxerUrl
            };
            if (Config.UseAuth)
            {
                httpClient.DefaultRequestHeaders.Add("Authorization",
                    "Basic " + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Config.AuthUsername + ":" + Config.AuthPassword)));
            }


            HttpResponseMessage response = await
                httpClient.GetAsync($"/auth/token?UserId={UserId}&ApplicationName={ApplicationName}");
            response.EnsureSuccessStatusCode();


            return await response.Content.ReadAsStringAsync();
        }

        /// <summary>
        /// PostAsJsonAsync sends the token as a JSON string value, quoted and escaped, with user
        /// and application in the query string; a failure status throws.
        /// </summary>
        public static async Task ImportToken(string UserId, string ApplicationName, string encryptedToken)
        {
            using var httpClient = new HttpClient(new HttpClientHandler()
            {
                ServerCertificateCustomValidationCallback = (request, certificate, chain, errors) => ValidateCertificate(request, errors)
            })
            {
                BaseAddress = Config.iTaxerUrl
            };
            if (Config.UseAuth)
            {
                httpClient.DefaultRequestHeaders.Add("Authorization",
                    "Basic " + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Config.AuthUsername + ":" + Config.AuthPassword)));
            }

            (await httpClient.PostAsJsonAsync<string>($"/auth/token?UserId={UserId}&ApplicationName={ApplicationName}", encryptedToken)).EnsureSuccessStatusCode();

        }
    }
}
