/*
 * Lowers the render resolution by quality tier while keeping the screen's aspect ratio. The static
 * constructor records Screen.currentResolution as both the origin size and the current size.
 * SetResolutionQuality maps tiers 0 to 3 onto target boxes of 800×480, 960×640, 1280×720 and
 * 1920×1080. It divides both origin sides by the smaller of the two side ratios, so one side lands
 * on the box and the other keeps the aspect. SetResolution applies the result full screen and
 * updates Width and Height, while ScreenWidth and ScreenHeight keep returning the origin.
 */
using UnityEngine;


public class ResolutionHelper
{
    private static int originWidth;
    private static int originHeight;

    public const float DEFAULT_WIDTH = 1280;
    public const float DEFAULT_HEIGHT = 720;

    static ResolutionHelper()
    {
        // -1 matches no tier, so the first SetResolutionQuality call always applies.
        _quality = -1;
        originWidth = Screen.currentResolution.width;
        originHeight = Screen.currentResolution.height;

        _deviceWidth = originWidth;
        _deviceHeight = originHeight;

    }


    private static float _deviceHeight;
    private static float _deviceWidth;

    public static float ScreenWidth { get { return originWidth; } }
    public static float ScreenHeight { get { return originHeight; } }

    public static float Width { get { return _deviceWidth; } }
    public static float Height { get { return _deviceHeight; } }

    /// <summary>
    /// Changes only the origin size used by later tier calculations. The current resolution and
    /// Width/Height stay as they are until SetResolutionQuality runs again.
    /// </summary>
    public static void SetDeviceResolution(int deviceWidth, int deviceHeight)
    {
        originWidth = deviceWidth;
        originHeight = deviceHeight;
    }

    /// <summary>
    /// Updates the sizes returned by Width/Height and switches Unity to that size in full-screen
    /// mode.
    /// </summary>
    static void SetResolution(int width, int height)
    {
        _deviceWidth = width;
        _deviceHeight = height;
        Screen.SetResolution(width, height, true);
    }

    static int _quality;
    /// <summary>
    /// On the Windows player the tier is forced to 2. Asking again for the tier already applied
    /// does nothing unless bForce is true.
    /// </summary>
    public static void SetResolutionQuality(int quality, bool bForce = false)
    {
        if (Application.platform == RuntimePlatform.WindowsPlayer)
        {
            quality = 2;
        }
        if (_quality == quality && !bForce)
        {
            return;
        }

        _quality = quality;
        switch (quality)
        {
            // low
            case 0:
                // Below 800×480 this tier makes no SetResolution call. The other tiers apply the
                // origin size instead.
                if (originWidth >= 800 && originHeight >= 480)
                {
                    float hspace = originWidth / 800f;
                    float vspace = originHeight / 480f;

                    // For an origin of 2400×1080, hspace is 3.0 and vspace is 2.25, so width =
                    // 2400 / 2.25 = 1066.67, floored to 1066, with height 480.
                    if (hspace > vspace)
                    {
                        float width = originWidth / vspace;
                        SetResolution(Mathf.FloorToInt(width), 480);
                    }
                    else
                    {
                        float height = originHeight / hspace;
                        SetResolution(800, Mathf.FloorToInt(height));
                    }
                }
                break;
            // middle
            case 1:
                if (originWidth >= 960 && originHeight >= 640)
                {
                    float hspace = originWidth / 960f;
                    float vspace = originHeight / 640f;

                    if (hspace > vspace)
                    {
                        float width = originWidth / vspace;
                        SetResolution(Mathf.FloorToInt(width), 640);
                    }
                    else
                    {
                        float height = originHeight / hspace;
                        SetResolution(960, Mathf.FloorToInt(height));
                    }
                }
                else
                {
                    SetResolution(originWidth, originHeight);
                }
                break;
            // high
            case 2:
                if (originWidth >= DEFAULT_WIDTH && originHeight >= DEFAULT_HEIGHT)
                {
                    float hspace = originWidth / DEFAULT_WIDTH;
                    float vspace = originHeight / DEFAULT_HEIGHT;

                    if (hspace > vspace)
                    {
                        float width = originWidth / vspace;
                        // For an origin of 2340×1080, hspace is 1.83 and vspace is 1.5, so the
                        // result is 1560×720.
                        SetResolution(Mathf.FloorToInt(width), 720);
                    }
                    else
                    {
                        float height = originHeight / hspace;
                        SetResolution(1280, Mathf.FloorToInt(height));
                    }
                }
                else
                {
                    SetResolution(originWidth, originHeight);
                }

                break;
            case 3:
                // Screens smaller than 1920×1080 step down to the 1280×720 box, and smaller still
                // keep the origin size.
                if (originWidth >= 1920 && originHeight >= 1080)
                {
                    float hspace = originWidth / 1920f;
                    float vspace = originHeight / 1080f;

                    if (hspace > vspace)
                    {
                        float width = originWidth / vspace;
                        SetResolution(Mathf.FloorToInt(width), 1080);
                    }
                    else
                    {
                        float height = originHeight / hspace;
                        SetResolution(1920, Mathf.FloorToInt(height));
                    }
                }
                else if (originWidth >= DEFAULT_WIDTH && originHeight >= DEFAULT_HEIGHT)
                {
                    float hspace = originWidth / DEFAULT_WIDTH;
                    float vspace = originHeight / DEFAULT_HEIGHT;
                    if (hspace > vspace)
                    {
                        float width = originWidth / vspace;
                        SetResolution(Mathf.FloorToInt(width), 720);
                    }
                    else
                    {
                        float height = originHeight / hspace;
                        SetResolution(1280, Mathf.FloorToInt(height));
                    }
                }
                else
                {
                    SetResolution(originWidth, originHeight);
                }
                break;
            // Other values are stored in _quality but change nothing.
            default:
                break;
        }
    }
}
