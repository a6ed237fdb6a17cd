/*
 * Relays mouse down and release as OnInputDown and OnInputUp, the latter with the mouse position,
 * only on input layers while the game GUI is interactive; it also tracks the hovered object.
 */
using UnityEngine;

public class HybridInput : MonoBehaviour
{
	public static GameObject LastHovered { get; protected set; }

	protected bool Accepts
	{
		get { return Layer.IsInputLayer(gameObject) && GameGUIManager.Interactive; }
	}

	protected void OnMouseEnter()
	{
		LastHovered = gameObject;
	}

	protected void OnMouseExit()
	{
		if (LastHovered == gameObject)
			LastHovered = null;
	}

	protected void OnMouseDown()
	{
		if (Accepts)
			SendMessage("OnInputDown");
	}

	protected void OnMouseUpAsButton()
	{
		if (Accepts)
			SendMessage("OnInputUp", Input.mousePosition);
	}
}
