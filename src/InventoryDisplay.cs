/*
 * Keeps the inventory in static state. MouseDownOnSlot selects the item at that index, and
 * MouseOverSlot marks it for OnGUI, which labels it once and forgets it, so hovering must be
 * reported every frame. Select raises SelectedItemChanged only when the selection differs.
 * LateUpdate removes the selected item once it is flagged used and not kept, then clears both
 * flags each frame.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class InventoryDisplay : MonoBehaviour
{
	protected static InventoryItem s_hoveredItem;

	public static List<InventoryItem> Items { get; set; } = new List<InventoryItem>();
	public static InventoryItem CurrentlySelectedItem { get; protected set; }
	public static bool UsedSelectedItem { get; set; }
	public static bool KeepCurrentItemSelected { get; set; }

	public static event Action<InventoryItem> SelectedItemChanged;

	public static void MouseDownOnSlot(int slot)
	{
		Select(ItemInSlot(slot));
	}

	public static void MouseOverSlot(int slot)
	{
		s_hoveredItem = ItemInSlot(slot);
	}

	protected static InventoryItem ItemInSlot(int slot)
	{
		return slot < Items.Count ? Items[slot] : null;
	}

	protected static void Select(InventoryItem item)
	{
		if (item == CurrentlySelectedItem)
			return;

		CurrentlySelectedItem = item;
		if (SelectedItemChanged != null)
			SelectedItemChanged(item);
	}

	protected void LateUpdate()
	{
		if (UsedSelectedItem && !KeepCurrentItemSelected)
		{
			Items.Remove(CurrentlySelectedItem);
			Select(null);
		}

		UsedSelectedItem = false;
		KeepCurrentItemSelected = false;
	}

	protected void OnGUI()
	{
		if (s_hoveredItem != null)
			GUILayout.Label(s_hoveredItem.name);

		s_hoveredItem = null;
	}
}
