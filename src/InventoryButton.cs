/*
 * An inventory slot control that forwards presses (only while the game GUI is interactive) and
 * hovering to InventoryDisplay using its slot number.
 */
using UnityEngine;

[AddComponentMenu("GUI/Inventory/Inventory Slot Button")]
public class InventoryButton : GameGUIItem 
{
	public int m_slotNumber = 0;
	
	public int SlotNumber
	{
		get { return m_slotNumber; }
	}
	
	public void OnInputDown()
	{
		if (GameGUIManager.Interactive)
			InventoryDisplay.MouseDownOnSlot(m_slotNumber);
	}
	
	protected override void Update ()
	{
		// Called every frame while this slot is the last hovered object.
		if (HybridInput.LastHovered == gameObject)
			InventoryDisplay.MouseOverSlot(m_slotNumber);
	}
}
