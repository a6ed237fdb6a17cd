/*
 * Base for components that must supply their own per-frame Update.
 */
using UnityEngine;

public abstract class GameGUIItem : MonoBehaviour
{
	protected abstract void Update();
}
