// Stand-in for the iTaxer service, which keeps the Tax Authority tokens of a company's users and cannot be had here.
// It serves the routes that iTax Client calls, over HTTPS with a self-signed certificate made at start; its users and
// invoices come from users.json and invoices.json beside it, and its tokens are kept in memory.
// GET /authorize stands in for the Tax Authority's sign-in page.
// Start: dotnet iTaxer.dll --urls https://127.0.0.2:10268 [--AuthUsername name --AuthPassword password]
using System.Collections.Concurrent;
using System.Globalization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.WebHost.ConfigureKestrel(kestrel => kestrel.ConfigureHttpsDefaults(https => https.ServerCertificate = CreateCertificate()));
var app = builder.Build();

var json = new JsonSerializerOptions(JsonSerializerDefaults.Web);
var users = JsonSerializer.Deserialize<List<User>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "users.json")), json)!;
var invoices = JsonSerializer.Deserialize<List<Invoice>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "invoices.json")), json)!;
var tokens = new ConcurrentDictionary<User, Token>();
var codes = new ConcurrentDictionary<string, User>();
var credentials = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes($"{app.Configuration["AuthUsername"]}:{app.Configuration["AuthPassword"]}"));

User? Find(string? userId, string? applicationName) => users.FirstOrDefault(u => u.UserId == userId && u.ApplicationName == applicationName);

// the requests on which iTax Client sends Basic credentials
app.Use(async (context, next) =>
{
    var path = context.Request.Path;
    if (!string.IsNullOrEmpty(app.Configuration["AuthUsername"])
        && (path == "/auth/users" || path == "/auth/token" || path == "/invoice/details")
        && context.Request.Headers.Authorization != credentials)
    {
        context.Response.StatusCode = 401;
        return;
    }
    await next();
});

app.MapGet("/health", () => Results.Ok());

app.MapGet("/auth/users", (HttpRequest request) => users.Select(u => new
{
    u.ApplicationName, u.CompanyName, u.CompanyVatNumber, u.UserId, u.UserName, u.ApplicationPort,
    TokenExpiration = tokens.TryGetValue(u, out var token) ? token.Expiration : (DateTime?)null,
    AuthUrl = $"{request.Scheme}://{request.Host}/authorize?userid={Uri.EscapeDataString(u.UserId)}&applicationname={Uri.EscapeDataString(u.ApplicationName)}"
}));

// the Tax Authority's sign-in page: signs the user in at once and sends the browser back to the client's webhook
app.MapGet("/authorize", (string? userid, string? applicationname) =>
{
    var application = users.FirstOrDefault(u => u.ApplicationName == applicationname);
    if (application is null) return Results.NotFound();
    var user = Find(userid, applicationname);
    if (user is null) return Results.Redirect($"http://localhost:{application.ApplicationPort}/?error=access_denied");
    var code = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
    codes[code] = user;
    return Results.Redirect($"http://localhost:{user.ApplicationPort}/?code={code}");
});

app.MapPost("/auth", (string? userid, string? applicationname, string? code) =>
{
    var user = Find(userid, applicationname);
    if (user is null || code is null || !codes.TryRemove(code, out var issuedTo) || issuedTo != user) return Results.BadRequest();
    tokens[user] = new Token(Convert.ToBase64String(RandomNumberGenerator.GetBytes(24)), DateTime.Now.AddHours(1));
    return Results.Ok();
});

app.MapGet("/auth/token", (string? userId, string? applicationName) =>
{
    var user = Find(userId, applicationName);
    if (user is null) return Results.NotFound();
    return Results.Text(tokens.TryGetValue(user, out var token)
        ? Convert.ToBase64String(Encoding.UTF8.GetBytes(token.Value + "|" + token.Expiration.ToString("o")))
        : "");
});

app.MapPost("/auth/token", (string? userId, string? applicationName, [FromBody] string exported) =>
{
    var user = Find(userId, applicationName);
    if (user is null) return Results.NotFound();
    if (exported == "")
    {
        tokens.TryRemove(user, out _);
        return Results.Ok();
    }
    string[] parts;
    try
    {
        parts = Encoding.UTF8.GetString(Convert.FromBase64String(exported)).Split('|');
    }
    catch (FormatException)
    {
        return Results.BadRequest();
    }
    if (parts.Length != 2 || !DateTime.TryParse(parts[1], null, DateTimeStyles.RoundtripKind, out var expiration)) return Results.BadRequest();
    tokens[user] = new Token(parts[0], expiration);
    return Results.Ok();
});

app.MapGet("/invoice/details", (string? userId, string? applicationName, string? confirmationNumber) =>
{
    var user = Find(userId, applicationName);
    if (user is null || !tokens.TryGetValue(user, out var token) || token.Expiration < DateTime.Now) return Results.Unauthorized();
    var invoice = invoices.FirstOrDefault(i => i.ConfirmationNumber == confirmationNumber);
    return invoice is null ? Results.Json(new { }) : Results.Json(new { invoice.IssuerVatNumber, invoice.ReceiverVatNumber });
});

// fills the missing confirmation numbers (characters 52 to 60) of a PCN874 file's transaction lines from the CSV
// (VatNumber,ReferenceNumber,ConfirmationNumber), else from invoices.json, and lists the lines still without one
app.MapPost("/invoice/pcn", (PcnRequest request) =>
{
    var csv = request.CsvFile is null ? new List<string[]>() : Encoding.UTF8.GetString(Convert.FromBase64String(request.CsvFile))
        .Split('\n').Select(row => row.Trim().Split(',')).Where(fields => fields.Length == 3).ToList();
    var lines = Encoding.UTF8.GetString(Convert.FromBase64String(request.PcnFile)).Split('\n');
    var incomplete = new List<int>();
    for (int i = 0; i < lines.Length; i++)
    {
        var line = lines[i];
        if (line.Length < 60 || line[0] == 'O' || line[0] == 'X' || !int.TryParse(line.Substring(51, 9), out var current) || current != 0) continue;
        string vatNumber = line.Substring(1, 9).TrimStart('0'), referenceNumber = line.Substring(22, 9).TrimStart('0');
        var number = csv.FirstOrDefault(f => f[0].Trim().TrimStart('0') == vatNumber && f[1].Trim().TrimStart('0') == referenceNumber)?[2].Trim()
            ?? invoices.FirstOrDefault(v => v.IssuerVatNumber.TrimStart('0') == vatNumber && v.ReferenceNumber.TrimStart('0') == referenceNumber)?.ConfirmationNumber;
        if (number is null || !int.TryParse(number, out _)) incomplete.Add(i);
        else lines[i] = line.Remove(51, 9).Insert(51, number.PadLeft(9, '0'));
    }
    return new { PcnFile = Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Join("\n", lines))), Incomplete = incomplete };
});

app.Run();

static X509Certificate2 CreateCertificate()
{
    using var key = RSA.Create(2048);
    var request = new CertificateRequest("CN=iTaxer stand-in", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
    return request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
}

record User(string ApplicationName, string CompanyName, string CompanyVatNumber, string UserId, string UserName, int ApplicationPort);
record Invoice(string ConfirmationNumber, string IssuerVatNumber, string ReceiverVatNumber, string ReferenceNumber);
record Token(string Value, DateTime Expiration);
record PcnRequest(string PcnFile, string? CsvFile);
