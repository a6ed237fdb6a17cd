/*
 * Handles using a selected inventory item on this object. It sits beside a ClickLauncher, which
 * lists it among its minions. Its priority of 10 versus the launcher's 0 lets it answer a click
 * first. Returning false lets a lower-priority minion handle the click. When the selected item
 * changes, it asks the ClickLauncher to recompute its layer, because WantsInput depends on the
 * selection.
 */
using UnityEngine;
using System.Collections.Generic;


[AddComponentMenu("Game Building/Item Click Launcher")]
[RequireComponent(typeof(ClickLauncher))]
public class ItemClickLauncher : ItemUser, IManagedInput, IMetaStateControlled {
	public InventoryItem m_item;
	public ActionQueue m_actionQueue;
	public ActionQueue m_wrongItemActionQueue;
	public bool m_keepItemSelected;
	public LinkedBool[] m_info = new LinkedBool[0];
	public int m_priority = 10;
	
	protected MetaState m_controller = null;

	#region IMetaStateControlled interface
	public MetaState Controller 
	{
		get
		{
			if((Application.isEditor && !Application.isPlaying) || !m_controller)
			    m_controller = MetaState.FindController(transform);

			return m_controller;
		}
		
		set
		{
			m_controller = value;
		}
	}
	#endregion

	public int Priority
	{
		get
		{
			return m_priority;
		}
	}
	
	public bool WantsInput
	{
		get
		{
			// Assumes Controller is non-null and m_info has an entry for its current State.
			return m_info[Controller.State].val && InventoryDisplay.CurrentlySelectedItem != null;
		}
	}

	protected void Reset()
	{
		m_info = new LinkedBool[0];
		SyncToMetaState();
	}

	#region IMetaStateControlled interface
	public void OnMetaStateChange()
	{
	}
	#endregion

	public void SyncToMetaState()
	{
		if(Controller != null)
		    Controller.StandardSync(this, ref m_info);
	}

	public bool OnManagedInputUp()
	{
		InventoryItem item = InventoryDisplay.CurrentlySelectedItem;
		
		// If no item is currently selected, or no ActionQueue has been assigned to us, we do nothing.
		if(item == null || m_actionQueue == null || !m_info[Controller.State].val) 
			return false;
		
		// If the selected item isn't our item, react as such and exit.
		if(m_item != item)
		{
			// A wrong item consumes the click only when a wrong-item queue exists. Otherwise the
			// click passes to the next minion.
			if(m_wrongItemActionQueue != null)
			{
				m_wrongItemActionQueue.StartActionQueue();
				return true;
			}
			
			return false;
		}
		
		// Reports the use to InventoryDisplay before the queue starts.
		InventoryDisplay.UsedSelectedItem = true;
		if(m_keepItemSelected)
		{
			InventoryDisplay.KeepCurrentItemSelected = true;
		}
			
		m_actionQueue.StartActionQueue();
		return true;
	}
	
	public override List<InventoryItem> DesiredItems()
	{
		List<InventoryItem> desiredItems = new List<InventoryItem>();
		
		// Advertises m_item only while the object is on an input layer and wants input; otherwise
		// the list is empty.
		if(m_item != null && m_actionQueue != null && Layer.IsInputLayer(gameObject) && WantsInput)
			desiredItems.Add(m_item);
		
		return desiredItems;
	}
		
	protected void Awake()
	{
		InventoryDisplay.SelectedItemChanged += OnSelectedItemChanged;
	}
	
	protected override void OnDestroy()
	{
		base.OnDestroy();
		// The event is static, so unsubscribing stops it calling into a destroyed component.
		InventoryDisplay.SelectedItemChanged -= OnSelectedItemChanged;
	}
	
	protected void OnSelectedItemChanged(InventoryItem newItem)
	{
		GetComponent<ClickLauncher>().OnMetaStateChange();
	}
}
