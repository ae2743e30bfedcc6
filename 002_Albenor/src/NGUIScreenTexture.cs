/*
 * Keeps a UITexture square, sized to the larger of SteinGUIManager's ManualHeight and the width
 * that height gives at the screen's aspect. It checks every frame but resizes only when
 * ManualHeight changes.
 */
using UnityEngine;

public class NGUIScreenTexture : MonoBehaviour
{

    private int height = -1;

    // Use this for initialization
    void Start()
    {
        RefreshHeight();
    }

    // Update is called once per frame
    void Update()
    {
        RefreshHeight();
    }

    private void RefreshHeight()
    {
        if(height != SteinGUIManager.GetInstance().ManualHeight)
        {
            height = SteinGUIManager.GetInstance().ManualHeight;

            //正常情况的长宽
            int normalWidth = Screen.width * height / Screen.height;
            UITexture uiTexture = GetComponent<UITexture>();
            // At 1920x1080 with height 720, normalWidth is 1920 * 720 / 1080 = 1280, so the
            // texture becomes 1280x1280.
            if (normalWidth > height)
            {
                uiTexture.width = uiTexture.height = normalWidth;
            }
            else
            {
                uiTexture.width = uiTexture.height = height;
            }
        }
    }
}
