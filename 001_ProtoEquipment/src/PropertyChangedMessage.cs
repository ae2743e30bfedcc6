/// <summary>
/// An immutable message carrying a property name with its old and new values, built on
/// MessageBaseArgs; the three-value constructor chains to the full one with a null sender.
/// Publishing it through Messenger also reaches subscribers of MessageBaseArgs.
/// </summary>
public class PropertyChangedMessage<T> : MessageBaseArgs
{

    private string propertyName;
    private T oldValue;
    private T newValue;

    public string PropertyName
    {
        get { return propertyName; }
    }

    public T OldValue
    {
        get { return oldValue; }
    }

    public T NewValue
    {
        get { return newValue; }
    }

    public PropertyChangedMessage(T oldValue, T newValue, string propertyName) : this(null, oldValue, newValue, propertyName)
    {

    }

    public PropertyChangedMessage(object sender, T oldValue, T newValue, string propertyName)
        : base(sender)
    {
        this.propertyName = propertyName;
        this.oldValue = oldValue;
        this.newValue = newValue;

    }

}
