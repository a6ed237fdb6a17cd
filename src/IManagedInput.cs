/// <summary>
/// An input receiver with a priority; its release handler reports a bool result.
/// </summary>
public interface IManagedInput
{
	int Priority { get; }
	bool WantsInput { get; }
	bool OnManagedInputUp();
}
