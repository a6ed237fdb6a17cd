/// <summary>
/// Static settings for the "Upsell" scene; Configure records the scene after purchase, the return
/// scene and the unlock option together.
/// </summary>
public static class UpsellScreen
{
	public static string SceneAfterPurchase { get; private set; }
	public static string ReturnScene { get; private set; }
	public static OptionBool UnlockOption { get; private set; }

	public static string SceneName
	{
		get { return "Upsell"; }
	}

	public static void Configure(string sceneAfterPurchase, string returnScene, OptionBool unlockOption)
	{
		SceneAfterPurchase = sceneAfterPurchase;
		ReturnScene = returnScene;
		UnlockOption = unlockOption;
	}
}
