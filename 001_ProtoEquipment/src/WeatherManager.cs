/*
 * Blends scene weather over time by moving a set of 0–1 rates toward the values the current
 * weather type implies, then applying them to fog, scene lights, materials, cloud and star
 * renderers, rain and snow particle emission, and the skybox. SetWeather sets the target type and
 * can snap the rates at once. Update moves the rain/snow node to whichever camera target is active
 * and then runs UpdateAll. Scene-load events clear the cached data and, once loading completes,
 * read SteinSceneWeatherData from the loaded scene and record the scene's own fog as the sunny end
 * of the fog blend. The mPre* fields hold the last applied values so most appliers touch Unity
 * objects only when a rate has changed.
 */
using UnityEngine;

public class WeatherManager : MonoBehaviour
{
	public MeshRenderer mMoon;
	public MeshRenderer mStarCloud;
    public MeshRenderer mClearCloud;
    public MeshRenderer mPartlyCloud;
    public MeshRenderer mMostlyCloud;
    public MeshRenderer mStormCloud;
	public MeshRenderer mCoverCloud;
	public enum WeatherType
    {
        Sun = 1,
        Rain,
        Snow,
        Cloudy,
        SunRain,
        Night,
    }
    /// <summary>
    /// Fog colour reached when mLightRate is 0; at 1 the fog returns to the colour captured from
    /// the loaded scene.
    /// </summary>
    public Color mFogColor = ColorUtils.GetColor(177,177,177,255);
    public float mFogEnd = 400;
    public Transform mRainAndSnowNode;

    public ParticleSystem mSnow;
    public ParticleSystem mSnowMistFog;
    public ParticleSystem mRain;
    public ParticleSystem mRainMist;
    public ParticleSystem mRainSplash;

    /// <summary>
    /// Captured when a scene finishes loading, before UpdateLight starts overwriting RenderSettings
    /// fog; these are the values restored at full light.
    /// </summary>
    Color mSceneFogColor;
    float mSceneFogEnd; 
	#region 场景天气数据
	/// <summary>
	/// Stays null until a loaded scene carries the component; UpdateLight and UpdateSkyBox apply
	/// nothing while it is null.
	/// </summary>
	public SteinSceneWeatherData mSceneWeatherData = null;
    float mSkyBoxRate = 1 ;
    float mLightRate = 1;
    /// <summary>
    /// A clamped rate can never equal -1, so -1 means "not applied yet" and forces the matching
    /// Update method to write on the next frame.
    /// </summary>
    float mPreSkyBoxRate = -1;
    float mStarRate = 0;
    float mPreStarRate = -1;
    float mPreLightRate = -1;

    float mStormCloudRate = 0;
    float mPreStormCloudRate = -1;
    float mRainRate = 0;
    float mPreRainRate = -1;
    float mSnowRate = 0;
    float mPreSnowRate = -1;
    /// <summary>
    /// Rate units per second: at 0.2 the storm cloud goes from 0 to 1 in 5 s, while rain and snow
    /// rise at a quarter of that speed and take 20 s.
    /// </summary>
    public float mChangeRate = 0.2f;

    public float mHeavyCloudSpeed = 0.1f;
    Color mStomCloudColor = Color.white;

    public WeatherType mCurWeather = WeatherType.Sun;
    #endregion

    public bool CanSetWeather()
	{
        return mSceneWeatherData != null;
	}

	/// <summary>
	/// Without bDirect only the target type changes and UpdateRate eases toward it. With bDirect
	/// every rate is reset to the sunny defaults, overwritten for the chosen type, and its cache is
	/// set to -1 so the next frame applies it in full.
	/// </summary>
	public void SetWeather(WeatherType pType,bool bDirect = false)
	{
        mCurWeather = pType;
        if (bDirect)
        {
            mStormCloudRate = 0;
            mLightRate = 1;
            mRainRate = 0;
            mSnowRate = 0;
            mStarRate = 0;
            mSkyBoxRate = 1;

            mPreLightRate = -1;
            mPreStormCloudRate = -1;
            mPreRainRate = -1;
            mPreSnowRate = -1;
            mPreStarRate = -1;
            mPreSkyBoxRate = -1;
            switch (mCurWeather)
            {
                case WeatherType.Sun:
                    break;
                case WeatherType.Rain:
                    mStormCloudRate = 1;
                    mLightRate = 0;
                    mRainRate = 1;
                    mSkyBoxRate = 0;
                    break;
                case WeatherType.Snow:
                    mStormCloudRate = 1;
                    mLightRate = 0;
                    mSnowRate = 1;
                    mSkyBoxRate = 0;
                    break;
                case WeatherType.Cloudy:
                    mStormCloudRate = 1;
                    mLightRate = 0.5f;
                    break;
                case WeatherType.SunRain:
                    mRainRate = 1;
                    mLightRate = 0.5f;
                    break;
                case WeatherType.Night:
                    break;
            }
        }
	}
    #region 监听场景加载
    void Awake()
    {
        SceneViewObject.GetInstance().OnSceneLoadEvent += HandleOnSceneLoadEvent;
    }
	/// <summary>
	/// Every event type clears the caches and the weather data. Only LoadComplete restores the
	/// data, so while a scene is loading, lights, fog and skybox are left alone.
	/// </summary>
	void HandleOnSceneLoadEvent (SceneLoadEventType eventType, float progress)
	{
        mPreLightRate = -1;
        mPreStormCloudRate = -1;
        mPreRainRate = -1;
        mPreSnowRate = -1;
        mPreStarRate = -1;
        mPreSkyBoxRate = -1;
        mSceneWeatherData = null;
		switch (eventType)
		{
		case SceneLoadEventType.LoadComplete:
			{
				if (SceneViewObject.GetInstance().SceneGO == null )
				{
					return ;
				}
				// If the scene has no SteinSceneWeatherData, the previous fog values are kept, and
				// lights and skybox stay untouched until another load.
				mSceneWeatherData = SceneViewObject.GetInstance().SceneGO.GetComponent<SteinSceneWeatherData>();
                if (mSceneWeatherData == null)
                {
                    return;
                }
                mSceneFogColor = RenderSettings.fogColor;
                mSceneFogEnd = RenderSettings.fogEndDistance;
            }
			break;
		}
	}
    #endregion
    void Update()
    {
        // Camera sources are tried in this priority: the role camera with a target, then an active
        // story camera, then the main menu at the origin. If none applies, no rates change that
        // frame.
        if (SceneViewObject.GetInstance().SceneGO == null)
        {
            return;
        }
        if (mRainAndSnowNode == null)
        {
            return;
        }
        if (SteinSceneCamManager.GetInstance().RoleCamera.enabled&&SteinSceneCamManager.GetInstance().RoleCamera.lookTarget!=null)
        {
            mRainAndSnowNode.position = SteinSceneCamManager.GetInstance().RoleCamera.lookTarget.position;

            UpdateAll();
        }
        else if (SteinSceneCamManager.GetInstance().mainCamera.storyCamera.gameObject.activeInHierarchy)
        {
            mRainAndSnowNode.position = SteinSceneCamManager.GetInstance().mainCamera.storyCamera.transform.position;
            UpdateAll();
        }
        else if (SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.MAIN_MENU))
        {
            mRainAndSnowNode.position = Vector3.zero;
             UpdateAll();
        }
    }

    /// <summary>
    /// UpdateRate runs first, so every applier uses the same freshly clamped values within a frame.
    /// </summary>
    void UpdateAll()
    {
        UpdateRate();
        UpdateLight();
        UpdateCloud();
        UpdateRain();
        UpdateSnow();
        UpdateSkyBox();
        UpdateStar();
    }
    /// <summary>
    /// Each weather type pushes each rate up or down at its own multiple of mChangeRate. At 60 fps
    /// with mChangeRate 0.2, Rain adds about 0.0033 to the storm-cloud rate and about 0.0008 to the
    /// rain rate per frame. Night changes nothing, so the rates stay where they were.
    /// </summary>
    void UpdateRate()
    {
        switch (mCurWeather)
        {
            case WeatherType.Sun:
                mStormCloudRate -= mChangeRate * Time.deltaTime;
                mLightRate += mChangeRate * Time.deltaTime * 0.5f;
                mRainRate -= mChangeRate * Time.deltaTime * 2;
                mSnowRate -= mChangeRate * Time.deltaTime * 2;
                mStarRate -= mChangeRate * Time.deltaTime * 2;
                mSkyBoxRate += mChangeRate * Time.deltaTime;
                break;
            case WeatherType.Rain:
                mStormCloudRate += mChangeRate * Time.deltaTime;
                mLightRate -= mChangeRate * Time.deltaTime * 0.5f;
                mRainRate += mChangeRate * Time.deltaTime * 0.25f;
                mSnowRate -= mChangeRate * Time.deltaTime * 2;
                mStarRate -= mChangeRate * Time.deltaTime * 2;
                mSkyBoxRate -= mChangeRate * Time.deltaTime;
                break;
            case WeatherType.Snow:
                mStormCloudRate += mChangeRate * Time.deltaTime;
                mLightRate -= mChangeRate * Time.deltaTime * 0.5f;
                mRainRate -= mChangeRate * Time.deltaTime;
                mSnowRate += mChangeRate * Time.deltaTime * 0.25f;
                mStarRate -= mChangeRate * Time.deltaTime * 2;
                mSkyBoxRate -= mChangeRate * Time.deltaTime;
                break;
            case WeatherType.Cloudy:
                mStormCloudRate += mChangeRate * Time.deltaTime;
                // Light converges on 0.5 from either side, and clamping each branch stops it from
                // overshooting. At exactly 0.5 the else branch adds a little and clamps it back to
                // 0.5, so the value holds steady.
                if(mLightRate>0.5f)
                {
                    mLightRate -= mChangeRate * Time.deltaTime * 0.5f;
                    mLightRate = Mathf.Clamp(mLightRate,0.5f,1);
                }
                else
                {
                    mLightRate += mChangeRate * Time.deltaTime * 0.5f;
                    mLightRate = Mathf.Clamp(mLightRate,0,0.5f);
                }
                mRainRate -= mChangeRate * Time.deltaTime * 2;
                mSnowRate -= mChangeRate * Time.deltaTime * 2;
                mStarRate -= mChangeRate * Time.deltaTime * 2;
                mSkyBoxRate += mChangeRate * Time.deltaTime;
                break;
            case WeatherType.SunRain:
                mStormCloudRate -= mChangeRate * Time.deltaTime;
                if (mLightRate > 0.5f)
                {
                    mLightRate -= mChangeRate * Time.deltaTime * 0.5f;
                    mLightRate = Mathf.Clamp(mLightRate, 0.5f, 1);
                }
                else
                {
                    mLightRate += mChangeRate * Time.deltaTime * 0.5f;
                    mLightRate = Mathf.Clamp(mLightRate, 0, 0.5f);
                }
                mRainRate += mChangeRate * Time.deltaTime * 0.25f;
                mSnowRate -= mChangeRate * Time.deltaTime * 2;
                mStarRate -= mChangeRate * Time.deltaTime * 2;
                mSkyBoxRate += mChangeRate * Time.deltaTime;
                break;
            case WeatherType.Night:
                break;
        }
        mStormCloudRate = Mathf.Clamp(mStormCloudRate, 0, 1);
        mLightRate = Mathf.Clamp(mLightRate, 0, 1);
        mRainRate = Mathf.Clamp(mRainRate, 0, 1);
        mSnowRate = Mathf.Clamp(mSnowRate, 0, 1);
        mStarRate = Mathf.Clamp(mStarRate, 0, 1);
        // The skybox rate never drops below 0.15, so the rain skybox is at most an 85/15 blend and
        // never fully replaces the sun material.
        mSkyBoxRate = Mathf.Clamp(mSkyBoxRate, 0.15f, 1);
    }
    void UpdateLight()
    {
        // The cache is updated before the null check, so a rate applied while no scene data exists
        // is not re-sent until a scene load resets the cache.
        if (mPreLightRate != mLightRate)
        {
            mPreLightRate = mLightRate;
            if (mSceneWeatherData == null)
            {
                return;
            }
            // Fog blends linearly from the weather values to the scene values. For example, with
            // mFogEnd 400, a scene end of 1000 and a rate of 0.5, the fog ends at 700.
            RenderSettings.fogColor = Color.Lerp(mFogColor, mSceneFogColor, mLightRate);
            RenderSettings.fogEndDistance = Mathf.Lerp(mFogEnd, mSceneFogEnd, mLightRate);
            // Null entries and entries without a Light component are skipped.
            foreach (var eachLight in mSceneWeatherData.lights)
            {
                if (eachLight != null)
                {
                    if (eachLight.light != null)
                    {
                        eachLight.light.intensity = Mathf.Lerp(eachLight.RainIntensity, eachLight.SunIntensity, mLightRate);
                        eachLight.light.color = Color.Lerp(eachLight.RainColor, eachLight.SunColor, mLightRate);
                    }

                }
            }

            foreach (SteinSceneWeatherDoodInfo each in mSceneWeatherData.Doods)
            {
                // Material.Lerp writes into the shared material, so every renderer that uses it
                // changes together.
                each.shareMat.Lerp(each.RainMat, each.SunMat, mLightRate);
            }
        }
    }
    /// <summary>
    /// Runs every frame without a cache, because the texture offsets scroll with Time.time even
    /// when the rate is steady. The cloud alpha equals the storm-cloud rate.
    /// </summary>
    void UpdateCloud()
    {
        if (mStormCloudRate > 0)
        {
            if (!mStormCloud.enabled)
            {
                mStormCloud.enabled = true;
            }
            if (!mCoverCloud.enabled)
            {
                mCoverCloud.enabled = true;
            }
            mStomCloudColor.a = Mathf.Lerp(0, 1, mStormCloudRate);
            // The colour goes into the shared materials, so both cloud renderers fade together.
            mStormCloud.sharedMaterial.color = mStomCloudColor;
            mCoverCloud.sharedMaterial.color = mStomCloudColor;
            // The first two layers scroll at the same speed and the third at twice that. With
            // mHeavyCloudSpeed 0.1 at Time.time 100, the offsets are 1, 1 and 2 along x.
            var offset1 = Vector2.right * Time.time * mHeavyCloudSpeed * 0.1f;
            var offset2 = Vector2.right * Time.time * mHeavyCloudSpeed * 0.1f;
            var offset3 = Vector2.right * Time.time * mHeavyCloudSpeed * 0.2f;
            mStormCloud.sharedMaterial.SetTextureOffset("_MainTex1", offset1);
            mStormCloud.sharedMaterial.SetTextureOffset("_MainTex2", offset2);
            mStormCloud.sharedMaterial.SetTextureOffset("_MainTex3", offset3);
        }
        else
        {
            if (mStormCloud.enabled)
            {
                mStormCloud.enabled = false;
            }
            if (mCoverCloud.enabled)
            {
                mCoverCloud.enabled = false;
            }
        }
    }

    /// <summary>
    /// Emission scales linearly with the rain rate. At a rate of 0.5, rain emits 200 particles per
    /// second and mist emits 5.
    /// </summary>
    void UpdateRain()
    {
        if (mPreRainRate != mRainRate)
        {
            mPreRainRate = mRainRate;
            float rainRateOverTime = 0;
            float rainMistRateOverTime = 0;
            if (mRainRate > 0)
            {
                rainRateOverTime = Mathf.Lerp(0, 400, mRainRate);
                rainMistRateOverTime = Mathf.Lerp(0, 10, mRainRate);
            }
            var rainEmission = mRain.emission;
            rainEmission.rateOverTime = new ParticleSystem.MinMaxCurve(rainRateOverTime);

            var rainMistEmission = mRainMist.emission;
            rainMistEmission.rateOverTime = new ParticleSystem.MinMaxCurve(rainMistRateOverTime);
        }
    }
    /// <summary>
    /// Uses the same mapping as rain: a snow rate of 1 gives 400 flakes and 10 mist particles per
    /// second.
    /// </summary>
    void UpdateSnow()
    {
        if (mPreSnowRate != mSnowRate)
        {
            mPreSnowRate = mSnowRate;
            float snowRateOverTime = 0;
            float snowMistRateOverTime = 0;
            if (mSnowRate > 0)
            {
                snowRateOverTime = Mathf.Lerp(0, 400, mSnowRate);
                snowMistRateOverTime = Mathf.Lerp(0, 10, mSnowRate);
            }
            var snowEmission = mSnow.emission;
            snowEmission.rateOverTime = new ParticleSystem.MinMaxCurve(snowRateOverTime);

            var snowMistEmission = mSnowMistFog.emission;
            snowMistEmission.rateOverTime = new ParticleSystem.MinMaxCurve(snowMistRateOverTime);
        }
    }
    /// <summary>
    /// At a positive star rate, the star cloud and the moon are shown with alpha equal to the rate.
    /// At 0, both renderers are switched off.
    /// </summary>
    void UpdateStar()
    {
        if (mPreStarRate != mStarRate)
        {
            mPreStarRate = mStarRate;
            if (mStarRate > 0)
            {
                if (!mStarCloud.enabled)
                {
                    mStarCloud.enabled = true;
                }
                if (!mMoon.enabled)
                {
                    mMoon.enabled = true;
                }
                var rStarColor = Color.white;
                rStarColor.a = Mathf.Lerp(0, 1, mStarRate);
                mStarCloud.sharedMaterial.color = rStarColor;
                mMoon.sharedMaterial.color = rStarColor;
            }
            else
            {
                if (mStarCloud.enabled)
                {
                    mStarCloud.enabled = false;
                }
                if (mMoon.enabled)
                {
                    mMoon.enabled = false;
                }
            }
        }
    }
    /// <summary>
    /// Blends the active skybox material between the scene's rain and sun materials. A rate of 0.15
    /// gives 85% of the rain material and 15% of the sun material.
    /// </summary>
    void UpdateSkyBox()
    {
        if (mPreSkyBoxRate != mSkyBoxRate)
        {
            mPreSkyBoxRate = mSkyBoxRate;
            if (mSceneWeatherData == null)
            {
                return;
            }
            if (mSkyBoxRate <=1)
            {
                RenderSettings.skybox.Lerp(mSceneWeatherData.SkyBox.RainMat,mSceneWeatherData.SkyBox.SunMat,mSkyBoxRate);
            }
        }

    }
}
