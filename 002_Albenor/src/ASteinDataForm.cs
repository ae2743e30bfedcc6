using System.Collections.Generic;

/// <summary>
/// A client data table. SteinClientDataManager hands Init the file's records; InitAllData builds
/// the form's lookups, usually from LoadAll, which makes one row with InternalProcessData for each
/// record while ReadInt and ReadUTF8 read the current record's fields by column name.
/// </summary>
public abstract class ASteinDataForm
{
    private XMLDataHolder mSource;

    public void Init(XMLDataHolder source)
    {
        mSource = source;
        InitAllData();
    }

    protected abstract IClientData InternalProcessData();

    protected abstract void InitAllData();

    /// <summary>All records as rows, in file order; empty once the source is unloaded.</summary>
    protected List<IClientData> LoadAll()
    {
        List<IClientData> list = new List<IClientData>();
        if (mSource == null)
        {
            return list;
        }
        mSource.Reset();
        while (mSource.MoveNext())
        {
            list.Add(InternalProcessData());
        }
        return list;
    }

    /// <summary>The field as an int; 0 when it is empty.</summary>
    protected int ReadInt(string column)
    {
        string value = ReadUTF8(column);
        return string.IsNullOrEmpty(value) ? 0 : int.Parse(value.Trim());
    }

    protected string ReadUTF8(string column)
    {
        return mSource == null ? string.Empty : mSource.ReadString(column);
    }

    /// <summary>Drops the file's records once the lookups are built.</summary>
    protected void UnloadSourceData()
    {
        if (mSource != null)
        {
            mSource.Unload();
            mSource = null;
        }
    }

    public virtual void Release()
    {
    }
}
