/*
 * Base for GUI screens: SystemGUI draws those whose ActiveModes include the top state.
 */
using UnityEngine;

public abstract class SystemGUIModule : MonoBehaviour
{
	public abstract string[] ActiveModes { get; }

	public abstract void DrawGUI();

	public abstract void HandleEscape();
}
