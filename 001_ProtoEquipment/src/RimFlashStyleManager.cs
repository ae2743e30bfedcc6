/*
 * Loads the rim flash rows into a dictionary keyed by id and serves lookups from it. InitAllData
 * fills the dictionary from LoadAll's results, keeping only RimFlashStyleData entries, then
 * unloads the source; GetStyle reads it afterwards.
 */
using System.Collections.Generic;

/// <summary>
/// The rim flashes of RimFlashStyle.xml by id; oneTime is written 1 for a flash that plays once.
/// </summary>
public class RimFlashStyleManager : ASteinDataForm
{
    private static RimFlashStyleManager mInstance;

    private Dictionary<int, RimFlashStyleData> mStyles = new Dictionary<int, RimFlashStyleData>();

    public static RimFlashStyleManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new RimFlashStyleManager();
        }
        return mInstance;
    }

    /// <summary>
    /// Null for an id the file does not hold.
    /// </summary>
    public RimFlashStyleData GetStyle(int id)
    {
        RimFlashStyleData data;
        mStyles.TryGetValue(id, out data);
        return data;
    }

    protected override IClientData InternalProcessData()
    {
        RimFlashStyleData data = new RimFlashStyleData();
        data.id = ReadInt("id");
        data.priority = ReadInt("priority");
        // Only the value 1 counts as true; 0, 2 or any other number gives false.
        data.oneTime = ReadInt("oneTime") == 1;
        // Float columns are read as text and parsed by PhantomStyleManager, and rimColor goes
        // through its colour parser.
        data.flashRange = PhantomStyleManager.ParseFloat(ReadUTF8("flashRange"));
        data.flashTime = PhantomStyleManager.ParseFloat(ReadUTF8("flashTime"));
        data.holdTime = PhantomStyleManager.ParseFloat(ReadUTF8("holdTime"));
        data.rimWith = PhantomStyleManager.ParseFloat(ReadUTF8("rimWith"));
        data.rimSharpness = PhantomStyleManager.ParseFloat(ReadUTF8("rimSharpness"));
        data.rimPower = PhantomStyleManager.ParseFloat(ReadUTF8("rimPower"));
        data.rimColor = PhantomStyleManager.ParseColor(ReadUTF8("rimColor"));
        return data;
    }

    protected override void InitAllData()
    {
        // Clearing first lets a repeated call rebuild the map instead of mixing old and new rows.
        mStyles.Clear();
        foreach (IClientData rawData in LoadAll())
        {
            RimFlashStyleData data = rawData as RimFlashStyleData;
            if (data != null)
            {
                // Indexer assignment means a duplicate id keeps the later row rather than throwing
                // as Add would.
                mStyles[data.id] = data;
            }
        }
        UnloadSourceData();
    }
}
