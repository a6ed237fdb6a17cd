/*
 * OptionManager.Add calls OnOptionsChanged on every instance, which then tells each
 * IOptionControlled on or below it to refresh; Enabled reads the option.
 */
using UnityEngine;

public class OptionControlled : MonoBehaviour
{
	[SerializeField] protected OptionBool m_option = null;

	public bool Enabled
	{
		get { return m_option.Value; }
	}

	public static OptionControlled FindController(Transform transform)
	{
		return transform.GetComponentInParent<OptionControlled>();
	}

	public void OnOptionsChanged()
	{
		foreach (IOptionControlled controlled in GetComponentsInChildren<IOptionControlled>())
			controlled.OnOptionChange();
	}
}
