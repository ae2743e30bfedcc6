/// <summary>
/// One row of client data, made by a data form's InternalProcessData.
/// </summary>
public interface IClientData
{
}
