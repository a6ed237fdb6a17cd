/// <summary>
/// Layers OptionManager.Get searches from the last back; only Profile is defined.
/// </summary>
public enum OptionLayer
{
	Profile
}
