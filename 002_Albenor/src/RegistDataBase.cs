/// <summary>
/// Common base for registration records, and it exposes id as the client-data lookup key.
/// </summary>
public abstract class RegistDataBase : IClientData
{
    public int id;

    public ModuleRegistType registType;

    #region IClientData
    public int MainKey { get { return id; } }
    #endregion
}
