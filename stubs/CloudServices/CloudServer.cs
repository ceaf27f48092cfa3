// Stand-in for the cloud services server and the remote manager server (not reachable here): the
// HTTP endpoints the app's cloud and remote manager calls use, on 127.0.0.1, over the store of
// CloudStore. Runs as a program (Program.cs) or is started in-process on a free loopback port.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace CloudServices
{
	/// <summary>
	/// The cloud stand-in's web server.
	/// </summary>
	public sealed class CloudServer : IDisposable
	{
		/// <summary>
		/// Setting (environment variable) naming the folder the text messages are written to.
		/// </summary>
		public const string SETTING_SMS_FOLDER = "CLOUD_SMS_FOLDER";

		/// <summary>
		/// Address the program listens on when no --urls (or ASPNETCORE_URLS) is given.
		/// </summary>
		public const string DEFAULT_URL = "http://127.0.0.1:5080";

		private const string REALM = "Basic realm=\"Remote Manager\"";

		private readonly WebApplication app;

		/// <summary>
		/// The store behind the endpoints.
		/// </summary>
		public CloudStore Store { get; }

		/// <summary>
		/// The address the server listens on, e.g. http://127.0.0.1:5080 (the remote manager base);
		/// the cloud services base is this address followed by "/ws/".
		/// </summary>
		public string Address { get; }

		private CloudServer(WebApplication app, CloudStore store)
		{
			this.app = app;
			Store = store;
			app.StartAsync().GetAwaiter().GetResult();
			Address = app.Urls.First().TrimEnd('/');
		}

		/// <summary>
		/// Starts a server in this process on a free loopback port.
		/// </summary>
		/// <param name="smsFolder">The folder the text messages are written to.</param>
		public static CloudServer Start(string smsFolder)
		{
			CloudStore store = new CloudStore(smsFolder);
			return new CloudServer(Create(new[] { "--urls", "http://127.0.0.1:0" }, store, true), store);
		}

		/// <summary>
		/// Returns the SMS folder the setting names, or a folder in the temporary folder.
		/// </summary>
		public static string SMSFolder()
		{
			return Environment.GetEnvironmentVariable(SETTING_SMS_FOLDER) ?? Path.Combine(Path.GetTempPath(), "connectcore-sms");
		}

		/// <summary>
		/// Builds the web application with the endpoints over the given store.
		/// </summary>
		/// <param name="args">The command line arguments (e.g. --urls).</param>
		/// <param name="store">The store.</param>
		/// <param name="quiet">Whether only warnings and errors are logged.</param>
		public static WebApplication Create(string[] args, CloudStore store, bool quiet)
		{
			WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
			if (builder.Configuration["urls"] == null)
				builder.WebHost.UseUrls(DEFAULT_URL);
			builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
			if (quiet)
				builder.Logging.SetMinimumLevel(LogLevel.Warning);
			WebApplication app = builder.Build();

			// Cloud services.
			app.MapPost("/ws/account", async (HttpRequest request) =>
			{
				JsonObject body = await ReadJson(request);
				if (body == null)
					return InvalidBody();
				return ToResult(request, store.CreateAccount(new Account
				{
					PendingMac = Text(body, "mac"),
					User = Text(body, "username"),
					Password = Text(body, "password"),
					Phone = Text(body, "phone")
				}));
			});
			app.MapPut("/ws/account", async (HttpRequest request) =>
			{
				JsonObject body = await ReadJson(request);
				if (body == null)
					return InvalidBody();
				return ToResult(request, store.ActivateAccount(Text(body, "username"), Text(body, "mac"), Text(body, "token")));
			});
			app.MapPost(CloudStore.TOKEN_PATH, async (HttpRequest request) =>
			{
				JsonObject body = await ReadJson(request);
				if (body == null)
					return InvalidBody();
				return ToResult(request, store.RequestToken(Text(body, "username"), Text(body, "mac")));
			});
			app.MapGet("/ws/device", (string mac) =>
			{
				Reply reply = store.DeviceStatus(mac);
				if (reply.Status != 200)
					return Results.Text(reply.Text, "text/plain", Encoding.UTF8, reply.Status);
				return Results.Json(new JsonObject { ["mac"] = mac, ["status"] = reply.Text });
			});
			app.MapPost("/ws/device", async (HttpRequest request) =>
			{
				JsonObject body = await ReadJson(request);
				if (body == null)
					return InvalidBody();
				return ToResult(request, store.RegisterDevice(Text(body, "username"), Text(body, "password"), Text(body, "mac")));
			});

			// Remote manager.
			app.MapPost("/ws/v1/devices/inventory", async (HttpContext context) =>
			{
				Account account = Authenticate(context.Request, store);
				if (account == null)
				{
					context.Response.Headers.WWWAuthenticate = REALM;
					return Results.Text("401 Unauthorized", "text/plain", Encoding.UTF8, 401);
				}
				JsonObject body = await ReadJson(context.Request);
				if (body == null)
					return InvalidBody();
				string id = Text(body, "id");
				(int status, string message) = store.AddToInventory(account, id);
				JsonObject entry = new JsonObject { ["id"] = id, ["error_status"] = status };
				if (message != null)
					entry["error_message"] = message;
				return Results.Json(new JsonObject { ["count"] = 1, ["list"] = new JsonArray(entry) });
			});
			return app;
		}

		/// <summary>
		/// Stops the server.
		/// </summary>
		public void Dispose()
		{
			app.StopAsync().GetAwaiter().GetResult();
			app.DisposeAsync().AsTask().GetAwaiter().GetResult();
		}

		/// <summary>
		/// Turns a store answer into the HTTP answer; a redirect carries the absolute address in
		/// its Location header.
		/// </summary>
		private static IResult ToResult(HttpRequest request, Reply reply)
		{
			if (reply.Location != null)
				request.HttpContext.Response.Headers.Location = request.Scheme + "://" + request.Host + request.PathBase + reply.Location;
			return Results.Text(reply.Text, "text/plain", Encoding.UTF8, reply.Status);
		}

		private static IResult InvalidBody()
		{
			return Results.Text("Invalid JSON body.", "text/plain", Encoding.UTF8, 400);
		}

		/// <summary>
		/// Reads the request body as a JSON object, or <c>null</c> if it is not one.
		/// </summary>
		private static async Task<JsonObject> ReadJson(HttpRequest request)
		{
			using (StreamReader reader = new StreamReader(request.Body))
			{
				try
				{
					return JsonNode.Parse(await reader.ReadToEndAsync()) as JsonObject;
				}
				catch (System.Text.Json.JsonException)
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Returns the text of a member of the object, or <c>null</c> if it is missing.
		/// </summary>
		private static string Text(JsonObject json, string name)
		{
			return json[name] is JsonValue value ? value.ToString() : null;
		}

		/// <summary>
		/// Returns the activated account of the request's Basic credentials, or <c>null</c>.
		/// </summary>
		private static Account Authenticate(HttpRequest request, CloudStore store)
		{
			string header = request.Headers.Authorization.ToString();
			if (!header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
				return null;
			try
			{
				string credentials = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
				int colon = credentials.IndexOf(':');
				return colon < 0 ? null : store.FindAccount(credentials.Substring(0, colon), credentials.Substring(colon + 1), true);
			}
			catch (FormatException)
			{
				return null;
			}
		}
	}
}
