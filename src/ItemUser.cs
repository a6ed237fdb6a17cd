/*
 * Base for components that report a list of desired inventory items.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class ItemUser : MonoBehaviour
{
	public abstract List<InventoryItem> DesiredItems();

	protected virtual void OnDestroy()
	{
	}
}
