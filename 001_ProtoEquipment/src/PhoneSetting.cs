using UnityEngine;

/// <summary>
/// GPU keyword lists of the quality tiers, loaded from Resources "PhoneSeting". Each entry holds
/// upper-case keywords separated by ",", strongest tier first: Adreno has four rows, PowerVR and
/// Mali three (PerformanceLevelUtil).
/// </summary>
public class PhoneSetting : ScriptableObject
{
    public string[] Adreno;
    public string[] PowerVR;
    public string[] Mali;
}
