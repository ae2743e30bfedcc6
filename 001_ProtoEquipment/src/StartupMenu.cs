/*
 * Wraps the MainMenu object already in the scene as the launch screen, held in a static singleton.
 * OpenUI attaches this component once and sets the warning text. Later calls reuse the same
 * instance until CloseUI destroys the object. The progress bars, the announcement panel and the
 * logo tweens are all found by searching the hierarchy each time they are accessed.
 */
using UnityEngine;
using Albenor;

public class StartupMenu : MonoBehaviour
{
    private static StartupMenu mainMenu;

    public static StartupMenu OpenUI()
    {
        if (mainMenu != null) 
        {
            return mainMenu;
        }

        // Attaches to the existing MainMenu object rather than loading a prefab.
        mainMenu = GameObject.Find("MainMenu").AddComponent<StartupMenu>();
        mainMenu.transform.Find("load_warning_text").GetComponent<UILabel>().text = R.Str("launch.init.title");

        return mainMenu;
    }

	public static StartupMenu GetUI()
	{
		return mainMenu;
	}

    public static void CloseUI()
    {
        if (mainMenu == null || mainMenu.gameObject == null) return;
        mainMenu.transform.parent = null;
        GameObject.DestroyImmediate(mainMenu.gameObject);
        mainMenu = null;
    }

    protected IProgressBar GetProgressBar(string name)
    {
        // Includes inactive children and returns the first bar whose name matches exactly, or null
        // if none does. Each ProgressBar access repeats this search.
        DefaultProgressBar[] bars = gameObject.GetComponentsInChildren<DefaultProgressBar>(true);
        foreach (DefaultProgressBar bar in bars)
        {
            if (bar.name.Equals(name))
            {
                return bar;
            }
        }
        return null;
    }
    public void ShowProgressBar()
    {
      // Works on the static mainMenu rather than this. Any exception is caught, so if the slider
      // is missing the label has already been made opaque and the rest is skipped.
      try{
			UILabel txt = mainMenu.transform.Find("load_warning_text").GetComponent<UILabel>();
			txt.alpha = 1.0f;
			UIProgressBar slider = mainMenu.transform.Find("Progress Bar").GetComponent<UISlider>();
			slider.alpha = 1.0f;

		}catch (System.Exception){
	    }
    }

    public IProgressBar ProgressBar
    {
        get{
            return GetProgressBar("Progress Bar");
        }
    }

    public IProgressBar ProgressBar2
    {
        get{
            return GetProgressBar("Progress Bar2");
        }
    }

    // ------------------------------
    // announcement
    // ------------------------------

    /// <summary>
    /// Open announcement panel.
    /// </summary>
    /// <param name="title">Title.</param>
    /// <param name="content">Content.</param>
    public void OpenAnnouncement(string title, string content)
    {
        // Null or empty content leaves the panel in its current state.
        if (string.IsNullOrEmpty(content))
        {
            return;
        }

        Transform annoucement = this.transform.Find("Announcement");
        annoucement.gameObject.SetActive(true);

        UILabel contentLabel = annoucement.Find("Content").GetComponent<UILabel>();
        contentLabel.text = content;
    }

    /// <summary>
    /// Close announcement panel.
    /// </summary>
    public void CloseAnnouncement()
    {
        Transform annoucement = this.transform.Find("Announcement");
        annoucement.gameObject.SetActive(false);
    }

    public TweenAlpha LogoTween
    {
        // Returns the first TweenAlpha in the hierarchy, inactive ones included, or null when
        // there is none.
        get { return this.gameObject.GetComponentInChildren<TweenAlpha>(true); }
    }

    public TweenAlpha[] LogoTweens
    {
        get { return this.gameObject.GetComponentsInChildren<TweenAlpha>(true); }
    }
}
