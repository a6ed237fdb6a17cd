using UnityEngine;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

// Game state is static, so the tests of this one class run one at a time, each on a fresh scene.
public class GameTests
{
	readonly StringWriter m_console = new StringWriter();

	public GameTests()
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		Application.loadedLevelName = null;
		ProfileManager.CurrentProfile = null;
		SystemGUI.LockGUI = false;
		BFGLibSettings.EnableBFGLib = false;
		System.Console.SetOut(m_console);
		Game.Build();
		InventoryDisplay.MouseDownOnSlot(9);
		Game.Run(0);
	}

	static void Start(string profile, bool bought)
	{
		File.WriteAllText(ProfileManager.ProfilePath, profile);
		ProfileManager.CurrentProfile = null;
		Set(Game.Unlocked, bought);
	}

	static void Set(OptionBool option, bool value)
	{
		OptionManager.Add(new OptionSet { options = new[] { option }, values = new[] { value } }, OptionLayer.Profile);
	}

	// Clicks the first control at or after the first line that holds the text, and draws the result.
	static void Click(string text, float slide = 0)
	{
		string control = PlayerLoop.Lines.Skip(PlayerLoop.Lines.FindIndex(line => line.Contains(text))).First(line => line.StartsWith("["));
		PlayerLoop.Click = int.Parse(control.Substring(1, control.IndexOf(']') - 1));
		PlayerLoop.Slide = slide;
		Game.Run(0);
		Game.Run(0);
	}

	static void Escape()
	{
		PlayerLoop.Key = KeyCode.Escape;
		Game.Run(0);
	}

	static string Where
	{
		get { return SystemGUI.State + Application.loadedLevelName; }
	}

	[Fact]
	public void PlayWithoutASaveAsksForTheDifficultyThenLoadsTheStartScene()
	{
		Click("Play");
		Assert.Equal("difficulty", Where);
		Click("Expert");
		Game.Run(1);
		Assert.True(Game.Expert.Value);
		Assert.Equal("Hallway", Where);
	}

	[Theory]
	[InlineData("location=Attic", false, "Attic")]
	[InlineData("location=Attic\nmain_complete=True", false, "Upsell")]
	[InlineData("location=Attic\nmain_complete=True", true, "Atrium")]
	[InlineData("location=Attic\nmain_complete=True\nbonus_started=True", true, "Attic")]
	[InlineData("location=Attic\ncontent_lock=True", false, "unavailableContent")]
	public void PlayFromASavedGameGoesWhereTheSaveAndTheUpgradeSay(string profile, bool bought, string expected)
	{
		Start(profile, bought);
		Click("Play");
		Game.Run(1);
		Assert.Equal(expected, Where);
	}

	[Fact]
	public void BonusContentWithoutTheUpgradeGoesThroughWhiteToTheOffer()
	{
		Click("Bonus Content");
		Assert.Contains(PlayerLoop.Lines, line => line.StartsWith("texture fade Color { r = 1, g = 1, b = 1"));
		Game.Run(1);
		Assert.Equal("Upsell", Where);
		Assert.Equal("MainMenu", UpsellScreen.ReturnScene);
	}

	[Theory]
	[InlineData("", "maince_tease")]
	[InlineData("unlocked=True", "Atrium")]
	[InlineData("unlocked=True\nbonus_started=True\nlocation=Attic", "Attic")]
	[InlineData("unlocked=True\nlocation", "main")]
	public void BonusContentWithTheUpgradeTeasesUntilTheLockIsOpen(string profile, string expected)
	{
		Start(profile, true);
		Click("Bonus Content");
		Game.Run(1);
		Assert.Equal(expected, string.Join("", SystemGUI.StateStack) + Application.loadedLevelName);
		Assert.False(ProfileManager.CurrentProfile.Corrupted);
	}

	[Fact]
	public void ADueUnlockLocksTheMenuWhileTheLockOpensThenIsSaved()
	{
		Start("unlock_due=True", true);
		Game.Run(1);
		Assert.Contains("[0] button Play (disabled)", PlayerLoop.Lines);
		Game.Run(3);
		Assert.False(SystemGUI.LockGUI);
		Assert.Contains("unlocked=True", File.ReadAllText(ProfileManager.ProfilePath));
	}

	[Fact]
	public void TheTestUnlockMenuItemReplaysTheLockAnimation()
	{
		Start("unlocked=True", true);
		Object button = Object.FindObjectsOfType(typeof(ExtraContentButton))[0];
		typeof(ExtraContentButton).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
			.First(method => method.GetCustomAttribute<ContextMenu>()?.menuItem == "Test Unlock").Invoke(button, null);
		Assert.True(SystemGUI.LockGUI);
		Game.Run(3);
		Assert.False(SystemGUI.LockGUI);
		Assert.Contains("unlocked=True", File.ReadAllText(ProfileManager.ProfilePath));
	}

	[Fact]
	public void TheTeaserTextFollowsTheUpgradeAndBackOrEscapeReturns()
	{
		SystemGUI.PushState("ce_tease");
		Game.Run(0);
		Assert.Contains(ExtraContentTeaserScreen.kTeaserBuyCEKey, PlayerLoop.Lines);
		Escape();
		Assert.Equal("main", Where);
		Set(Game.Unlocked, true);
		SystemGUI.PushState("ce_tease");
		Game.Run(0);
		Assert.Contains(ExtraContentTeaserScreen.kTeaserHaveCEKey, PlayerLoop.Lines);
		Click("Back");
		Assert.Equal("main", Where);
	}

	[Fact]
	public void ExitAsksForConfirmation()
	{
		Click("More");
		Click("Exit");
		Assert.Equal("mainconfirmQuit", string.Join("", SystemGUI.StateStack));
	}

	[Fact]
	public void TheSubmenuToggleShowsAndHidesTheSubmenuWhichIgnoresEscape()
	{
		Click("More");
		Escape();
		Assert.Equal("main", Where);
		Assert.Contains("[3] button Exit", PlayerLoop.Lines);
		Click("More");
		Assert.DoesNotContain("[3] button Exit", PlayerLoop.Lines);
	}

	[Theory]
	[InlineData(false, false, false, false)]
	[InlineData(true, true, false, false)]
	[InlineData(true, true, true, true)]
	public void ASubmenuButtonIsAddedByItsFlags(bool desktop, bool publisherOnly, bool publisherLibrary, bool added)
	{
		BFGLibSettings.EnableBFGLib = publisherLibrary;
		SystemGUIMenuSignup signup = new SystemGUIMenuSignup { menu = (SystemGUIMenu)Object.FindObjectsOfType(typeof(SystemGUIMenu))[0] };
		Game.Add<SubmenuButtonWithFlags>(new GameObject("extra"), "m_showOnDesktop", desktop, "m_BFGOnly", publisherOnly, "m_buttonLabel", new TaggedText { text = "Extra" }, "m_menu", signup);
		Game.Run(0);
		Assert.Equal(added, PlayerLoop.Lines.Any(line => line.EndsWith("Extra")));
	}

	[Fact]
	public void ThePurchaseSlotSignsUpAndDrawsNothing()
	{
		SystemGUIMenu main = (SystemGUIMenu)Object.FindObjectsOfType(typeof(SystemGUIMenu))[0];
		Assert.Equal(4, ((ICollection)typeof(SystemGUIMenu).GetField("m_buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).Count);
		Assert.Equal(new[] { "[0] button Play", "[1] button Bonus Content", "[2] button More" }, PlayerLoop.Lines.Where(line => line.StartsWith("[")));
	}

	[Fact]
	public void OptionsSetTheVolumeFullScreenAndDifficulty()
	{
		SystemGUI.PushState("options");
		Game.Run(0);
		Click("Volume", 0.25f);
		Click("Full Screen");
		Click("Expert");
		Assert.True(Game.Expert.Value);
		Click("Casual");
		Assert.False(Game.Expert.Value);
		Click("OK");
		Assert.Equal("main", Where);
		Assert.Equal(0.25f, AudioListener.volume);
		Assert.True(Screen.fullScreen);
	}

	[Fact]
	public void ATapOnTheDoorRunsTheQueueOfItsState()
	{
		SystemGUI.SetStateStack();
		Game.Tap("door");
		Assert.Contains("The door is locked.", m_console.ToString());
	}

	[Fact]
	public void TheDoorLayerFollowsItsOptionController()
	{
		OptionBool option = new OptionBool();
		Game.Door.GetComponent<ClickLauncher>().OptionController = Game.Add<OptionControlled>(Game.Door.gameObject, "m_option", option);
		Set(option, false);
		Assert.Equal(Layer.kIgnoreLayer, Game.Door.gameObject.layer);
		Set(option, true);
		Assert.Equal(Layer.kInputLayer, Game.Door.gameObject.layer);
	}

	[Theory]
	[InlineData(false, "door: open on layer 2 | task: Explore the hallway. | items: coin | selected: none")]
	[InlineData(true, "door: open on layer 2 | task: Explore the hallway. | items: key coin | selected: key")]
	public void TheKeyOpensTheDoorBeforeItsOwnQueueAndIsUsedUpUnlessKept(bool keep, string status)
	{
		Game.Door.GetComponent<ItemClickLauncher>().m_keepItemSelected = keep;
		SystemGUI.SetStateStack();
		InventoryDisplay.MouseDownOnSlot(0);
		Game.Tap("door");
		Game.Run(1);
		Assert.StartsWith(status, Game.Status());
		Assert.DoesNotContain("locked", m_console.ToString());
	}

	[Theory]
	[InlineData(true, "That does not fit the lock.")]
	[InlineData(false, "The door is locked.")]
	public void AWrongItemRunsTheWrongItemQueueElseFallsThrough(bool wrongItemQueue, string said)
	{
		if (!wrongItemQueue)
			Game.Door.GetComponent<ItemClickLauncher>().m_wrongItemActionQueue = null;
		SystemGUI.SetStateStack();
		InventoryDisplay.MouseDownOnSlot(1);
		Game.Tap("door");
		Assert.Equal(said, m_console.ToString().Trim());
	}

	[Fact]
	public void WithoutAClickQueueTheDoorTakesInputOnlyWhileAnItemIsSelected()
	{
		Game.Door.GetComponent<ClickLauncher>().m_queues[0].actionQueue = null;
		ItemClickLauncher launcher = Game.Door.GetComponent<ItemClickLauncher>();
		InventoryDisplay.MouseDownOnSlot(0);
		Assert.Equal("key", Assert.Single(launcher.DesiredItems()).name);
		InventoryDisplay.MouseDownOnSlot(9);
		Assert.Equal(Layer.kIgnoreLayer, Game.Door.gameObject.layer);
		Assert.Empty(launcher.DesiredItems());
	}

	[Fact]
	public void ASlotSelectsWhileTheGameIsInteractiveAndHoveringShowsTheName()
	{
		Game.Tap("slot1");
		Assert.Null(InventoryDisplay.CurrentlySelectedItem);
		SystemGUI.SetStateStack();
		Game.Tap("slot1");
		Game.Hover("slot0");
		Game.Run(0);
		Assert.Equal("coin", InventoryDisplay.CurrentlySelectedItem.name);
		Assert.Contains("key", PlayerLoop.Lines);
	}

	[Fact]
	public void TheTaskLineFadesInTheCurrentTaskAndEmptiesUnderAMenu()
	{
		SystemGUI.SetStateStack();
		Game.Run(0.1f);
		Assert.Equal("Open the door.", Game.Task.text);
		Assert.InRange(Game.Task.renderer.material.color.a, 0.01f, 0.5f);
		SystemGUI.PushState("main");
		Game.Run(0);
		Assert.Equal("", Game.Task.text);
		Assert.Equal(0, Game.Task.renderer.material.color.a);
	}

	[Fact]
	public void TheGalleryFadesToTheNextImageWrappingAndLocksInputMeanwhile()
	{
		SystemGUI.SetStateStack();
		for (int i = 0; i < 3; i++)
		{
			Game.Tap("gallery");
			Game.Tap("gallery");
			Assert.False(GameGUIManager.Interactive);
			Game.Run(1);
			Assert.Equal((i + 1) % 3 / 3f, Game.Gallery.material.mainTextureOffset.x);
		}
	}

	[Fact]
	public void StandardSyncKeepsTheEntriesAndAddsOnePerNewState()
	{
		LinkedBool kept = new LinkedBool();
		LinkedBool[] entries = { kept };
		Game.Door.StandardSync(null, ref entries);
		Assert.Same(kept, entries[0]);
		Assert.NotNull(entries[1]);
	}

	[Fact]
	public void AnOptionIsItsDefaultUntilALayerSetsIt()
	{
		OptionBool option = new OptionBool { defaultValue = true };
		Assert.True(option.Value);
		Set(option, false);
		Assert.False(option.Value);
	}

	[Fact]
	public void TheProfileIsReadSavedAndACorruptedOneReplaced()
	{
		Start("location=Attic\nnot a pair", false);
		Assert.Equal("Attic", new StateString { name = "location" }.Value);
		ProfileManager.EnsureProfilesValid();
		new StateBool { name = "door_open" }.Value = true;
		ProfileManager.CurrentProfile.Save();
		Assert.Equal("door_open=True", File.ReadAllText(ProfileManager.ProfilePath).Trim());
	}

	[Fact]
	public void EscapeGoesToTheLastActiveModuleUnlessTheGUIIsLocked()
	{
		SystemGUI.PushState("options");
		SystemGUI.LockGUI = true;
		Escape();
		Assert.Equal("options", Where);
		SystemGUI.LockGUI = false;
		Escape();
		Assert.Equal("main", Where);
		SystemGUI.SetStateStack("difficulty");
		Escape();
		Assert.Equal("difficulty", Where);
	}

	[Fact]
	public void HybridInputIgnoresTheIgnoreLayerAndLockouts()
	{
		SystemGUI.SetStateStack();
		Game.Door.gameObject.layer = Layer.kIgnoreLayer;
		Game.Tap("door");
		Game.Door.gameObject.layer = Layer.kInputLayer;
		SkippableLockout.Add();
		Game.Tap("door");
		SkippableLockout.Subtract();
		Assert.Equal("", m_console.ToString());
	}

	[Fact]
	public void TheSceneLoaderLoadsOnlyAfterItsFade()
	{
		SceneLoader.LoadSceneThroughBlack("Attic");
		Game.Run(SceneLoader.kFadeTime - 0.1f);
		Assert.Contains(PlayerLoop.Lines, line => line.StartsWith("texture fade Color { r = 0, g = 0, b = 0"));
		Assert.Null(Application.loadedLevelName);
		Game.Run(0.2f);
		Assert.Equal("Attic", Application.loadedLevelName);
	}
}
