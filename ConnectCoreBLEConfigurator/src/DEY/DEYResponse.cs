using System.Collections.Generic;
using Newtonsoft.Json;

namespace ConnectCoreBLEConfigurator.DEY
{
	/// <summary>
	/// The answer of a board to a <see cref="DEYRequest"/>, as UTF-8 JSON text:
	/// <c>{"status": "ok"|"error", "error": ..., "values": {...}}</c>.
	/// </summary>
	public class DEYResponse
	{
		public const string STATUS_OK = "ok";

		[JsonProperty("status")]
		public string Status { get; set; }

		/// <summary>
		/// Why the request failed, when it did.
		/// </summary>
		[JsonProperty("error")]
		public string Error { get; set; }

		/// <summary>
		/// Values answered, by name.
		/// </summary>
		[JsonProperty("values")]
		public Dictionary<string, string> Values { get; set; } = new Dictionary<string, string>();

		[JsonIgnore]
		public bool IsOk => STATUS_OK.Equals(Status);
	}
}
