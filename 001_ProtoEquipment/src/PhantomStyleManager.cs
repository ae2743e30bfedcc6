/*
 * Builds an id-keyed table of after-image looks from PhantomStyle.xml through the ASteinDataForm
 * base. InternalProcessData turns each read record into a PhantomStyleData. InitAllData collects
 * those records into the dictionary and then releases the source data. Callers reach the table
 * through the one lazily created instance and GetStyle. Number and colour text is parsed with the
 * invariant culture, and text that does not parse becomes 0 instead of throwing.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The after-image looks of PhantomStyle.xml by id. Colours are written "r,g,b,a" with parts from
/// 0 to 1.
/// </summary>
public class PhantomStyleManager : ASteinDataForm
{
    private static PhantomStyleManager mInstance;

    private Dictionary<int, PhantomStyleData> mStyles = new Dictionary<int, PhantomStyleData>();

    public static PhantomStyleManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new PhantomStyleManager();
        }
        return mInstance;
    }

    /// <summary>
    /// Null for an id the file does not hold.
    /// </summary>
    public PhantomStyleData GetStyle(int id)
    {
        PhantomStyleData data;
        // TryGetValue leaves data null for an unknown id, and that null is returned as is.
        mStyles.TryGetValue(id, out data);
        return data;
    }

    protected override IClientData InternalProcessData()
    {
        PhantomStyleData data = new PhantomStyleData();
        data.id = ReadInt("id");
        data.rimColor = ParseColor(ReadUTF8("rimColor"));
        data.innerColor = ParseColor(ReadUTF8("innerColor"));
        data.rimColorPower = ParseFloat(ReadUTF8("rimColorPower"));
        data.innerColorPower = ParseFloat(ReadUTF8("innerColorPower"));
        data.alphaPower = ParseFloat(ReadUTF8("alphaPower"));
        data.allPower = ParseFloat(ReadUTF8("allPower"));
        return data;
    }

    protected override void InitAllData()
    {
        // Clearing first makes a reload replace the table. A later record whose id was already
        // seen overwrites the earlier one.
        mStyles.Clear();
        foreach (IClientData rawData in LoadAll())
        {
            PhantomStyleData data = rawData as PhantomStyleData;
            if (data != null)
            {
                mStyles[data.id] = data;
            }
        }
        UnloadSourceData();
    }

    public static float ParseFloat(string text)
    {
        float value;
        // The TryParse result is ignored, so empty or malformed text leaves value at 0. The
        // invariant culture makes "0.5" parse the same on devices whose locale uses a decimal
        // comma.
        float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        return value;
    }

    /// <summary>
    /// "r,g,b,a" or "r,g,b" (alpha 1); missing parts are 0.
    /// </summary>
    public static Color ParseColor(string text)
    {
        string[] parts = (text ?? string.Empty).Split(',');
        float[] c = { 0f, 0f, 0f, 1f };
        for (int i = 0; i < parts.Length && i < 4; i++)
        {
            // For example, "1, 0.5" gives (1, 0.5, 0, 1), and parts after the fourth are ignored.
            c[i] = ParseFloat(parts[i].Trim());
        }
        return new Color(c[0], c[1], c[2], c[3]);
    }
}
