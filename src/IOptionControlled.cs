/// <summary>
/// OptionControlled.OnOptionsChanged calls OnOptionChange on each such component below it.
/// </summary>
public interface IOptionControlled
{
	OptionControlled OptionController { get; set; }
	void OnOptionChange();
}
