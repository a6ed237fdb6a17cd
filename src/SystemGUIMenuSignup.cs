/// <summary>
/// Names the menu a button joins and its place in that menu's draw order.
/// </summary>
public class SystemGUIMenuSignup
{
	public SystemGUIMenu menu;
	public int drawOrder;
}
