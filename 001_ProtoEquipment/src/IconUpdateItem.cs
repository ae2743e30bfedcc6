/// <summary>
/// One skill button's new icon for the virtual joystick (DefineVirtualJoystick.OP_UPDATE_ONE_BUTTON_ICON):
/// the button's index and what it shows.
/// </summary>
public class IconUpdateItem
{
    public int index;
    public IIconContent content;
}
