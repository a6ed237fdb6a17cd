/*
 * Creates the menu and Hallway objects as GameObjects, sets their serialized fields by reflection,
 * and lets the host step frames and fake mouse input. Build must run before Status, which reads
 * Door, Task and Gallery, and Door must exist before Queue, which attaches to it. Tap and Hover
 * find objects by name in PlayerLoop.Objects and send the mouse messages that HybridInput handles.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

/// <summary>
/// The host's part: builds the main menu and the Hallway scene, with their fields set as their
/// scene files would, and runs frames.
/// </summary>
public static class Game
{
	public static OptionBool Unlocked;
	public static OptionBool Expert;
	public static MetaState Door;
	public static TextMesh Task;
	public static Renderer Gallery;

	public static void Build()
	{
		PlayerLoop.Reset();
		StateString location = new StateString { name = "location" };
		StateBool started = new StateBool { name = "bonus_started" };
		// Defaults to true, so the extra content counts as visible until an option layer stores
		// false for it.
		OptionBool visible = new OptionBool { name = "bonus_visible", defaultValue = true };
		Unlocked = new OptionBool { name = "bonus_unlocked" };
		Expert = new OptionBool { name = "expert" };
		// Each set pairs Expert with one value; DifficultyScreen adds the chosen set to the
		// Profile layer.
		OptionSet casual = new OptionSet { options = new[] { Expert }, values = new[] { false } };
		OptionSet expert = new OptionSet { options = new[] { Expert }, values = new[] { true } };

		GameObject menu = new GameObject("MainMenu");
		menu.AddComponent<Node>();
		menu.AddComponent<SystemGUI>();
		// Both menus list "main", so SystemGUI draws the main menu and its submenu together while
		// "main" tops the state stack.
		SystemGUIMenu main = Add<SystemGUIMenu>(menu, "m_activeModes", new[] { "main" });
		SystemGUISubmenu more = Add<SystemGUISubmenu>(menu, "m_activeModes", new[] { "main" });
		// Signup orders 0 to 3 fix the button order on main, since SystemGUIMenu sorts by draw
		// order, not by when buttons were added.
		Add<PlayDifficultyButton>(menu, "m_menu", Signup(main, 0), "m_profileLocationVar", location, "m_startScene", "Hallway",
			"m_contentUnLockOption", new OptionChecker { option = new OptionBool { name = "full_version" }, value = true },
			"m_contentLockBool", new StateBool { name = "content_lock" }, "m_extraContentStartScene", "Atrium",
			"m_extraContentStartedVar", started, "m_normalContentCompleteVar", new StateBool { name = "main_complete" },
			"m_extraContentVisibleOption", visible, "m_extraContentUnlockedOption", Unlocked);
		Add<ExtraContentButton>(menu, "m_menu", Signup(main, 1), "m_extraContentStartScene", "Atrium", "m_extraContentStartedVar", started,
			"m_collectorsVisibleOption", visible, "m_collectorsUnlockedOption", Unlocked, "m_profileLocationVar", location,
			"m_shouldPlayUnlockAnimVar", new StateBool { name = "unlock_due" }, "m_havePlayedUnlockAnimVar", new StateBool { name = "unlocked" },
			"m_teaseState", "ce_tease", "m_lockBody", Blank("lock body"), "m_lockShackle", Blank("lock shackle"),
			"m_shingBar", Blank("shine bar"), "m_shingStar", Blank("shine star"), "m_unlockTime", 1f, "m_shingTime", 0.5f, "m_shingDecayTime", 0.5f);
		Add<SubmenuButtonWithFlags>(menu, "m_showOnDesktop", true, "m_buttonLabel", new TaggedText { text = "More" }, "m_menu", Signup(main, 2), "m_submenu", more);
		Add<TwoTieredPurchaseButton>(menu, "m_menu", Signup(main, 3));
		Add<QuitWithConfirmButton>(menu, "m_menu", Signup(more, 0), "m_confirmQuitState", "confirmQuit");
		Add<ExtraContentTeaserScreen>(menu, "m_collectorsUnlockedOption", Unlocked, "m_backButtonText", new TaggedText { text = "Back" });
		Add<SettingsDifficultyMenu>(menu, "m_isExpertOption", Expert, "m_casualSet", casual, "m_expertSet", expert, "m_versionInfo", "Version 1.0");
		Add<DifficultyScreen>(menu, "m_casualSet", casual, "m_expertSet", expert);

		InventoryItem key = new GameObject("key").AddComponent<InventoryItem>();
		InventoryDisplay.Items = new List<InventoryItem> { key, new GameObject("coin").AddComponent<InventoryItem>() };
		new GameObject("inventory").AddComponent<InventoryDisplay>();
		for (int slot = 0; slot < 2; slot++)
			Add<InventoryButton>(Clickable("slot" + slot), "m_slotNumber", slot);

		Door = Add<MetaState>(Clickable("door"), "m_states", new[] { "closed", "open" });
		StateBool opened = new StateBool { name = "door_open" };
		ClickLauncher launcher = Door.gameObject.AddComponent<ClickLauncher>();
		// Each launcher is synced after m_states is set and before its entry 0, the closed state,
		// is filled.
		launcher.SyncToMetaState();
		launcher.m_queues[0].actionQueue = Queue(() => Debug.Log("The door is locked."));
		ItemClickLauncher itemLauncher = Door.gameObject.AddComponent<ItemClickLauncher>();
		itemLauncher.SyncToMetaState();
		itemLauncher.m_info[0].val = true;
		itemLauncher.m_item = key;
		// Using the key writes door_open to the profile, which finishes the first challenge, then
		// sets State to 1, notifying every IMetaStateControlled on the door.
		itemLauncher.m_actionQueue = Queue(() => { opened.Value = true; Door.State = 1; });
		itemLauncher.m_wrongItemActionQueue = Queue(() => Debug.Log("That does not fit the lock."));

		// GetChallenge returns the first challenge whose done flag is false, so the task moves on
		// to the hallway once door_open is set.
		Add<ChallengeGraph>(new GameObject("challenges"), "m_challenges", new[] {
			new Challenge { Task = "Open the door.", done = opened },
			new Challenge { Task = "Explore the hallway.", done = new StateBool { name = "explored" } } });
		GameObject task = new GameObject("task");
		task.AddComponent<Renderer>();
		Task = task.AddComponent<TextMesh>();
		Add<TaskDisplay>(task, "m_text", Task, "m_fadeTime", 0.5f);

		GameObject gallery = Clickable("gallery");
		Gallery = gallery.AddComponent<Renderer>();
		gallery.AddComponent<Sprite>();
		// Three frames across one texture: frame i has x offset i/3 and width 1/3, so frame 2
		// starts at about 0.667.
		SpriteUV[] images = Enumerable.Range(0, 3).Select(i => new SpriteUV { rect = new Rect(i / 3f, 0, 1 / 3f, 1) }).ToArray();
		Add<GalleryImage>(gallery, "m_images", images, "m_transitionTime", 0.5f);

		// The main menu opens first; until the stack is emptied, GameGUIManager keeps game input
		// off.
		SystemGUI.SetStateStack("main");
	}

	/// <summary>
	/// Fields come as alternating name, value pairs, each set by reflection through Field, e.g.
	/// ("m_width", 2f) sets m_width to 2.
	/// </summary>
	public static T Add<T>(GameObject gameObject, params object[] fields) where T : Component, new()
	{
		T component = gameObject.AddComponent<T>();
		for (int i = 0; i < fields.Length; i += 2)
			Field(typeof(T), (string)fields[i]).SetValue(component, fields[i + 1]);
		return component;
	}

	/// <summary>
	/// The do-while runs at least one frame, which is how Run(0) gives Main its first drawing.
	/// </summary>
	public static void Run(float seconds)
	{
		float end = Time.time + seconds;
		do
			PlayerLoop.Frame();
		while (Time.time < end);
	}

	public static void Tap(string name)
	{
		// An unknown name leaves target null, and the resulting NullReferenceException is caught
		// by Program as a usage error.
		GameObject target = PlayerLoop.Objects.Find(gameObject => gameObject.name == name);
		target.SendMessage("OnMouseDown");
		target.SendMessage("OnMouseUpAsButton");
	}

	public static void Hover(string name)
	{
		if (HybridInput.LastHovered)
			HybridInput.LastHovered.SendMessage("OnMouseExit");
		PlayerLoop.Objects.Find(gameObject => gameObject.name == name).SendMessage("OnMouseEnter");
	}

	public static string Status()
	{
		InventoryItem selected = InventoryDisplay.CurrentlySelectedItem;
		return "door: " + Door.m_states[Door.State] + " on layer " + Door.gameObject.layer + " | task: " + Task.text
			+ " | items: " + string.Join(" ", InventoryDisplay.Items.Select(item => item.name)) + " | selected: " + (selected ? selected.name : "none")
			+ " | gallery image at " + Gallery.material.mainTextureOffset.x;
	}

	static FieldInfo Field(Type type, string name)
	{
		// GetField does not return private fields declared in a base class, so the search climbs
		// BaseType until a type declares the name.
		return type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) ?? Field(type.BaseType, name);
	}

	static SystemGUIMenuSignup Signup(SystemGUIMenu menu, int drawOrder)
	{
		return new SystemGUIMenuSignup { menu = menu, drawOrder = drawOrder };
	}

	static Texture2D Blank(string name)
	{
		return new Texture2D(16, 16) { name = name };
	}

	static GameObject Clickable(string name)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.AddComponent<HybridInput>();
		return gameObject;
	}

	static ActionQueue Queue(Action action)
	{
		// Every queue lives on Door, so Queue must not run before Door is assigned.
		ActionQueue queue = Door.gameObject.AddComponent<ActionQueue>();
		queue.m_actions.Add(action);
		return queue;
	}
}
