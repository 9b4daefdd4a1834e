// Stand-in for the app's backend (the server at ApiUrlConfig.BaseUrl): api/TokenAuth/Login, the API probe,
// AbpUserConfiguration/GetAll, the app services at api/services/app/{Service}/{Method} in ABP's AjaxResponse envelope,
// file upload and the two download forms. Kestrel on 127.0.0.1; port from a setting; state in memory (Store).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    public sealed class ServerHost : IDisposable
    {
        public string BaseUrl { get; }
        public Store Store { get; }
        readonly WebApplication _app;

        ServerHost(WebApplication app, Store store, string baseUrl) { _app = app; Store = store; BaseUrl = baseUrl; }

        /// <summary>Starts the server on 127.0.0.1:<paramref name="port"/> (0 = a free port; BaseUrl tells which) with a fresh store from the seed.</summary>
        public static ServerHost Start(int port, string seedPath = null)
        {
            var store = Store.Load(seedPath ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, port));
            var app = builder.Build();
            app.Run(ctx => Handle(ctx, store));
            app.StartAsync().GetAwaiter().GetResult();
            return new ServerHost(app, store, app.Urls.FirstOrDefault()?.TrimEnd('/') + "/");
        }

        /// <summary>Blocks until the process is asked to stop (Ctrl+C, SIGTERM).</summary>
        public void WaitForShutdown() => _app.WaitForShutdownAsync().GetAwaiter().GetResult();

        public void Dispose() { _app.StopAsync().GetAwaiter().GetResult(); _app.DisposeAsync().AsTask().GetAwaiter().GetResult(); }

        static async Task Handle(HttpContext ctx, Store store)
        {
            // Numbers and dates are written and read the same whatever the process's culture (it flows with the request's async context).
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
            var seg = ctx.Request.Path.Value.Split('/', StringSplitOptions.RemoveEmptyEntries);
            var baseUrl = $"{ctx.Request.Scheme}://{ctx.Request.Host}/";
            try
            {
                if (Is(seg, "api", "TokenAuth", "Login")) { await Login(ctx, store, baseUrl); return; }
                // This stub always answers with an empty list, so no external login provider is
                // ever offered, whatever a real server has configured.
                if (Is(seg, "api", "TokenAuth", "GetExternalAuthenticationProviders")) { await Write(ctx, 200, Envelope(new JArray())); return; }
                if (Is(seg, "AbpUserConfiguration", "GetAll")) { await Write(ctx, 200, Envelope(UserConfiguration(ctx, store))); return; }
                if (Is(seg, "FileUpload", "UploadFile")) { await Upload(ctx, store); return; }
                if (Is(seg, "File", "DownloadTempFile")) { await Download(ctx, store, ctx.Request.Query["fileToken"]); return; }
                bool token;
                lock (store) token = seg.Length == 2 && store.Tokens.ContainsKey(seg[0]);
                if (token) { await Download(ctx, store, seg[0]); return; }
                if (seg.Length == 5 && Is(seg.Take(3).ToArray(), "api", "services", "app") && Api.Table.TryGetValue(seg[3] + "/" + seg[4], out var handler))
                {
                    var body = await ReadBody(ctx);
                    var call = new Call(store, baseUrl, ctx.Request.Query.Select(q => new System.Collections.Generic.KeyValuePair<string, string[]>(q.Key, q.Value.ToArray())), body);
                    object result;
                    lock (store) result = handler(call);
                    await Write(ctx, 200, Envelope(result));
                    return;
                }
                Console.WriteLine($"[server] unknown route: {ctx.Request.Method} {ctx.Request.Path}{ctx.Request.QueryString}");
                await Write(ctx, 404, Error("NotFound"));
            }
            catch (Exception e)
            {
                Console.WriteLine($"[server] {ctx.Request.Path}: {e.Message}");
                await Write(ctx, 500, Error(e.Message));
            }
        }

        static bool Is(string[] seg, params string[] want) => seg.Length == want.Length && seg.Zip(want).All(p => string.Equals(p.First, p.Second, StringComparison.OrdinalIgnoreCase));

        static async Task<JToken> ReadBody(HttpContext ctx)
        {
            if (ctx.Request.HasFormContentType)
            {
                var form = await ctx.Request.ReadFormAsync();
                return new JObject(form.Select(f => new JProperty(f.Key, f.Value.ToString())));
            }
            var text = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
            return string.IsNullOrWhiteSpace(text) ? null : JToken.Parse(text);
        }

        static JObject Envelope(object result) => new JObject
        {
            ["result"] = result == null ? JValue.CreateNull() : JToken.FromObject(result, Store.Json),
            ["targetUrl"] = null, ["success"] = true, ["error"] = null, ["unAuthorizedRequest"] = false, ["__abp"] = true
        };

        static JObject Error(string message) => new JObject
        {
            ["message"] = message, ["result"] = null, ["targetUrl"] = null, ["success"] = false,
            ["error"] = new JObject { ["code"] = 0, ["message"] = message, ["details"] = null }, ["unAuthorizedRequest"] = false, ["__abp"] = true
        };

        static Task Write(HttpContext ctx, int status, JToken json)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            return ctx.Response.WriteAsync(json.ToString(Formatting.None));
        }

        static async Task Login(HttpContext ctx, Store store, string baseUrl)
        {
            var req = (await ReadBody(ctx)) as JObject ?? new JObject();
            string F(string n) => (string)req.Properties().FirstOrDefault(p => string.Equals(p.Name, n, StringComparison.OrdinalIgnoreCase))?.Value ?? "";
            JObject result;
            lock (store)
            {
                var client = store.Clients.FirstOrDefault(c => string.Equals(c.Code, F("Client"), StringComparison.OrdinalIgnoreCase));
                var user = client == null ? null : store.Users.FirstOrDefault(u => string.Equals(u.Client, client.Code, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(u.Username, F("Username"), StringComparison.OrdinalIgnoreCase) && u.Password == F("Password"));
                if (user == null) result = null;
                else
                {
                    var token = Guid.NewGuid().ToString("N");
                    store.Sessions[token] = user;
                    result = Api.ResultLogin(store, client, user, token, baseUrl);
                }
            }
            if (result == null) await Write(ctx, 401, Error("InvalidUserNameOrPassword"));
            else await Write(ctx, 200, result);
        }

        static JObject UserConfiguration(HttpContext ctx, Store store)
        {
            var auth = ctx.Request.Headers.Authorization.ToString();
            store.Sessions.TryGetValue(auth.StartsWith("Bearer ") ? auth.Substring(7) : "", out var user);
            var client = store.Client(user?.Client);
            var wanted = ctx.Request.Headers.AcceptLanguage.FirstOrDefault()?.Split(',')[0];
            var current = client.Languages.FirstOrDefault(l => string.Equals((string)l["name"], wanted, StringComparison.OrdinalIgnoreCase))
                ?? client.Languages.FirstOrDefault(l => (string)l["name"] == client.DefaultLanguage) ?? client.Languages.FirstOrDefault();
            var all = store.Users.SelectMany(u => u.Permissions).Distinct().ToList();
            // This stub fixes several parts of the answer: multi-tenancy is off; the session
            // reports no user and no tenant even for a valid bearer token; and features, settings,
            // menus and localization values are empty. ABP's AbpUserConfiguration/GetAll instead
            // reports the signed-in user's id in session.userId.
            return new JObject
            {
                ["multiTenancy"] = new JObject { ["isEnabled"] = false },
                ["session"] = new JObject { ["userId"] = null, ["tenantId"] = null, ["impersonatorUserId"] = null, ["impersonatorTenantId"] = null, ["multiTenancySide"] = 2 },
                ["localization"] = new JObject
                {
                    ["currentCulture"] = new JObject { ["name"] = current?["name"], ["displayName"] = current?["displayName"] },
                    ["languages"] = new JArray(client.Languages), ["currentLanguage"] = current, ["sources"] = new JArray(), ["values"] = new JObject()
                },
                ["features"] = new JObject { ["allFeatures"] = new JObject() },
                ["auth"] = new JObject
                {
                    ["allPermissions"] = new JObject(all.Select(p => new JProperty(p, "true"))),
                    ["grantedPermissions"] = new JObject((user?.Permissions ?? new()).Select(p => new JProperty(p, "true")))
                },
                ["nav"] = new JObject { ["menus"] = new JObject() },
                ["setting"] = new JObject { ["values"] = new JObject() },
                ["clock"] = new JObject { ["provider"] = "unspecifiedClockProvider" },
                ["custom"] = new JObject()
            };
        }

        /// <summary>FileUpload/UploadFile (multipart): each file part is kept under the form's Path until a save claims that folder.</summary>
        static async Task Upload(HttpContext ctx, Store store)
        {
            var form = await ctx.Request.ReadFormAsync();
            var path = form["Path"].ToString();
            var last = new JObject();
            foreach (var file in form.Files)
            {
                using var ms = new MemoryStream();
                await file.CopyToAsync(ms);
                var name = form["FileName"].FirstOrDefault() ?? file.FileName;
                var rec = new FileRec { Id = Guid.NewGuid(), FileName = string.IsNullOrEmpty(name) ? file.FileName : name, FileType = form["FileType"].FirstOrDefault() ?? file.ContentType ?? "application/octet-stream", Bytes = ms.ToArray() };
                string token;
                lock (store) { store.Pending.Add((path, rec)); token = form["FileToken"].FirstOrDefault() ?? Guid.NewGuid().ToString("N"); store.Tokens[token] = rec; }
                last = new JObject { ["fileName"] = rec.FileName, ["fileType"] = rec.FileType, ["fileToken"] = token };
            }
            await Write(ctx, 200, Envelope(last));
        }

        static async Task Download(HttpContext ctx, Store store, string token)
        {
            FileRec f;
            lock (store) store.Tokens.TryGetValue(token ?? "", out f);
            if (f == null) { Console.WriteLine($"[server] unknown file token: {ctx.Request.Path}{ctx.Request.QueryString}"); await Write(ctx, 404, Error("FileNotFound")); return; }
            ctx.Response.ContentType = f.FileType ?? "application/octet-stream";
            ctx.Response.Headers.ContentDisposition = $"inline; filename=\"{f.FileName}\"";
            await ctx.Response.Body.WriteAsync(f.Data());
        }
    }
}
