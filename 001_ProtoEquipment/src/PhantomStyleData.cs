using UnityEngine;

/// <summary>
/// One after-image look from PhantomStyle.xml: the glow colours and powers of its material.
/// </summary>
public class PhantomStyleData : IClientData
{
    public int id;
    public Color rimColor;
    public Color innerColor;
    public float rimColorPower;
    public float innerColorPower;
    public float alphaPower;
    public float allPower;

    public int MainKey
    {
        get { return id; }
    }
}
