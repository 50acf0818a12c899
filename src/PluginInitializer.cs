/// <summary>
/// Holds one shared AdBanner, created before first use, for any caller.
/// </summary>
public static class PluginInitializer {

	public static AdBanner banner = new AdBanner();
}
