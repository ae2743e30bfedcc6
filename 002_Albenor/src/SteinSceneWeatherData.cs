/*
 * Serializable data that holds rain and sun variants for scene objects, the skybox and lights.
 * SteinSceneWeatherData groups these on a scene object; only the data is shown, not how it is
 * applied.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
/**
 *  天气包围盒信息
 * 
 * */
[Serializable]
public class SteinSceneWeatherDoodInfo
{
    //如果shareMat为null则不是共享材质
    //共享材质用于Batch Render
    public Material shareMat;
    public GameObject Dood;
    public Material RainMat;
    public Material SunMat;
}

/**
 *  天气SkyBox信息
 * 
 * */
[Serializable]
public class SteinSceneWeatherSkyBoxInfo
{
    //如果shareMat为null则不是共享材质
    //共享材质用于Batch Render
    public Material shareMat;
    public Material RainMat;
    public Material SunMat;
}

/**
 * 天气灯光信息
 * */
[Serializable]
public class SteinSceneWeatherLightInfo
{
    //可以设置为平行光源
    public Light light;
    public Color RainColor;
    public Color SunColor;
    /// <summary>
    /// Used together with RainColor and SunColor for the same light.
    /// </summary>
    public float RainIntensity;
    public float SunIntensity;
}
/**
 * 天气信息
 * 
 * */
public class SteinSceneWeatherData : MonoBehaviour
{
    /// <summary>
    /// Each entry pairs one object with its rain and sun materials.
    /// </summary>
    public List<SteinSceneWeatherDoodInfo> Doods;
    public SteinSceneWeatherSkyBoxInfo SkyBox;
    public List<SteinSceneWeatherLightInfo> lights;
}
