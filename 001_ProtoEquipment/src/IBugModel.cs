/// <summary>
/// A bug-report model that SteinGameEntry may hold.
/// </summary>
public interface IBugModel
{
}
