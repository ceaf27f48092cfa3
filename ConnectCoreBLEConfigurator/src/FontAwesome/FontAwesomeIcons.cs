namespace FontAwesome
{
	/// <summary>
	/// Glyphs of the FontAwesome6Solid font used as icons by the app.
	/// </summary>
	public static class FontAwesomeIcons
	{
		public const string Ethernet = "\uf796";
		public const string Wifi = "\uf1eb";
	}
}
