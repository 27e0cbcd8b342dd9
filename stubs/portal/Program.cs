// A stand-in for the web portal that the setup tool POSTs to, for running and testing the setup
// tool on this machine. Users are given on the command line.
//
//   dotnet portal.dll [--port 443] [--cert-out portal.pem] [--user name:password:00ab:1]...
//
// It serves HTTPS on 127.0.0.1 with a self-signed certificate for localhost. The certificate is
// created at start when the PEM file is missing; its key is kept beside it in <cert-out>.key.
// Bodies are "k=v&k=v" and are not URL-encoded by the program, so they are split on '&' and on
// the first '=' and are never decoded. What the upload endpoints receive is kept in memory per
// device and endpoint and can be read with GET /state.

using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;

int port = 443;
string certPath = "portal.pem";
var users = new List<User>();

for (int i = 0; i < args.Length; i++)
{
    string option = args[i];
    if (option is not ("--port" or "--cert-out" or "--user")) throw new ArgumentException($"unknown option {option}");
    if (++i == args.Length) throw new ArgumentException($"{option} needs a value");
    if (option == "--port") port = int.Parse(args[i]);
    else if (option == "--cert-out") certPath = args[i];
    else users.Add(User.Parse(args[i]));
}

var certificate = LoadOrCreateCertificate(certPath, certPath + ".key");

var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = [] });
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, port, l => l.UseHttps(certificate)));
var app = builder.Build();

// deviceId (8 hex digits) -> endpoint name -> field -> value, as posted.
var devices = new SortedDictionary<string, SortedDictionary<string, Dictionary<string, string>>>();
var json = new JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

app.MapPost("/isDatabaseEmpty", async (HttpContext ctx) =>
{
    string body = await ReadBody(ctx);
    // The program goes on to /loginClient only when the answer trims to "0" (not empty).
    return Answer(ctx, body, 200, users.Count > 0 ? "0" : "1", "text/plain");
});

app.MapPost("/loginClient", async (HttpContext ctx) =>
{
    string body = await ReadBody(ctx);
    var form = ParseForm(body);
    string name = form.GetValueOrDefault("clientName", "");
    string token = form.GetValueOrDefault("securityToken", "");
    var user = users.FirstOrDefault(u => u.Name == name && token == Sha1Hex(Encoding.UTF8.GetBytes(u.Name + u.Password)));
    if (user == null)
    {
        // A non-2xx status makes the program report "unable to reach server"; a 200 whose text
        // is not the expected reply makes it report a wrong user name or password.
        return Answer(ctx, body, 200, "{\"error\":\"wrong name or password\"}", "application/json");
    }
    // The program reads this at fixed offsets: the id at 13..16, the login type at 32.
    return Answer(ctx, body, 200, $"{{\"clientId\":\"{user.Id}\",\"loginType\":\"{user.LoginType}\"}}", "application/json");
});

foreach (string endpoint in new[] { "getNewDevice", "setWiFiConfig", "setWiFiStaticConfig", "setEthernetConfig", "setRfConfig", "setProxyConfig" })
{
    app.MapPost("/" + endpoint, async (HttpContext ctx) =>
    {
        string body = await ReadBody(ctx);
        var form = ParseForm(body);
        string deviceId = form.GetValueOrDefault("deviceId", "");
        if (deviceId.Length != 8 || !uint.TryParse(deviceId, System.Globalization.NumberStyles.AllowHexSpecifier, null, out uint id))
        {
            return Answer(ctx, body, 400, "{\"error\":\"deviceId must be 8 hex digits\"}", "application/json");
        }
        // The upload token is SHA1 of the customer id (x4) followed by the password; the
        // customer id is the high 16 bits of the device id.
        string customer = (id >> 16).ToString("x4");
        string token = form.GetValueOrDefault("securityToken", "");
        if (!users.Any(u => u.Id == customer && token == Sha1Hex(Encoding.ASCII.GetBytes(customer + u.Password))))
        {
            return Answer(ctx, body, 403, "{\"error\":\"bad securityToken for customer " + customer + "\"}", "application/json");
        }
        form.Remove("securityToken");
        string stored;
        lock (devices)
        {
            deviceId = deviceId.ToLowerInvariant();
            if (!devices.TryGetValue(deviceId, out var device))
            {
                devices[deviceId] = device = new SortedDictionary<string, Dictionary<string, string>>();
            }
            device[endpoint] = form;
            stored = JsonSerializer.Serialize(new Dictionary<string, object> { [deviceId] = device }, json);
        }
        return Answer(ctx, body, 200, stored, "application/json");
    });
}

app.MapGet("/state", (HttpContext ctx) =>
{
    string all;
    lock (devices) { all = JsonSerializer.Serialize(devices, json); }
    return Answer(ctx, "", 200, all, "application/json");
});

// A block body, so that the lambda is not taken as a RequestDelegate that drops the IResult.
app.MapFallback(async (HttpContext ctx) => { return Answer(ctx, await ReadBody(ctx), 404, "not found", "text/plain"); });

await app.StartAsync();
Log($"portal listening on https://127.0.0.1:{port}/ with {certPath}; users: {string.Join(", ", users.Select(u => $"{u.Name} ({u.Id}, type {u.LoginType})"))}");
await app.WaitForShutdownAsync();

static async Task<string> ReadBody(HttpContext ctx)
{
    using var reader = new StreamReader(ctx.Request.Body, Encoding.UTF8);
    return await reader.ReadToEndAsync();
}

// A form body (application/x-www-form-urlencoded): split on '&' and on the first '=', each part
// URL-decoded. A later key replaces an earlier one.
static Dictionary<string, string> ParseForm(string body)
{
    var form = new Dictionary<string, string>();
    foreach (string pair in body.Split('&', StringSplitOptions.RemoveEmptyEntries))
    {
        int eq = pair.IndexOf('=');
        if (eq < 0) form[WebUtility.UrlDecode(pair)] = "";
        else form[WebUtility.UrlDecode(pair[..eq])] = WebUtility.UrlDecode(pair[(eq + 1)..]);
    }
    return form;
}

static string Sha1Hex(byte[] data) => Convert.ToHexStringLower(SHA1.HashData(data));

// Writes the answer as exact UTF-8 bytes (no BOM, no newline) and logs request and answer on one line.
static IResult Answer(HttpContext ctx, string body, int status, string text, string contentType)
{
    Log($"{ctx.Request.Method} {ctx.Request.Path} [{OneLine(body)}] -> {status} {OneLine(text)}");
    return Results.Text(text, contentType, new UTF8Encoding(false), status);
}

static string OneLine(string s) => s.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");

static void Log(string line)
{
    Console.Out.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {line}");
    Console.Out.Flush();
}

static X509Certificate2 LoadOrCreateCertificate(string certPath, string keyPath)
{
    if (!File.Exists(certPath) || !File.Exists(keyPath))
    {
        using var rsa = RSA.Create(2048);
        var request = new CertificateRequest("CN=localhost", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var san = new SubjectAlternativeNameBuilder();
        san.AddDnsName("localhost");
        san.AddIpAddress(IPAddress.Loopback);
        request.CertificateExtensions.Add(san.Build());
        request.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, true));
        // keyCertSign is needed: without it Mono's TLS (BoringSSL) does not take the certificate as
        // self-issued, so it does not match it to the copy in the trust store (TrustFailure).
        request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.KeyCertSign, true));
        request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
        request.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(request.PublicKey, false));
        using var created = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(5));
        File.WriteAllText(keyPath, rsa.ExportPkcs8PrivateKeyPem());
        if (!OperatingSystem.IsWindows()) File.SetUnixFileMode(keyPath, UnixFileMode.UserRead | UnixFileMode.UserWrite);
        File.WriteAllText(certPath, created.ExportCertificatePem());
        Log($"created self-signed certificate for localhost: {certPath} (key {keyPath})");
    }
    // Kestrel on Linux refuses a PEM-loaded (ephemeral) key, so it goes through PKCS#12 in memory.
    using var pem = X509Certificate2.CreateFromPemFile(certPath, keyPath);
    return X509CertificateLoader.LoadPkcs12(pem.Export(X509ContentType.Pkcs12), null);
}

record User(string Name, string Password, string Id, string LoginType)
{
    // name:password:clientId:loginType; the password may itself contain ':'.
    public static User Parse(string spec)
    {
        string[] p = spec.Split(':');
        if (p.Length < 4) throw new ArgumentException($"--user {spec}: expected name:password:clientId:loginType");
        ushort id = Convert.ToUInt16(p[^2], 16);
        if (p[^1].Length != 1) throw new ArgumentException($"--user {spec}: loginType must be one character (the program accepts 1 or 2)");
        return new User(p[0], string.Join(":", p[1..^2]), id.ToString("x4"), p[^1]);
    }
}
