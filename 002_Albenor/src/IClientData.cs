/// <summary>
/// One row of client data, made by a data form's InternalProcessData; MainKey is the key the form
/// files it under.
/// </summary>
public interface IClientData
{
    int MainKey { get; }
}
