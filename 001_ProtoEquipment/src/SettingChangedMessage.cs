/*
 * Message carrying the names of changed settings along with its sender; Names returns the same
 * list reference that the constructor received.
 */
using System.Collections.Generic;

public class SettingChangedMessage : MessageBaseArgs
{
    private List<string> names = new List<string>();


    public SettingChangedMessage(object sender, List<string> names) : base(sender)
    {
        this.names = names;
    }

    public List<string> Names
    {
        get
        {
            return this.names;
        }
    }
}
