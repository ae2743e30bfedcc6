/*
 * Relays dialog commands to subscribers through four events. The two SetContent overloads first
 * turn their argument into display text through GameCinemaDialogDataForm. The fx, close and button
 * calls pass their arguments through unchanged. Each method does nothing when no handler is
 * subscribed.
 */
using UnityEngine;
using CinemaDirector;


public class CinemaDialogManager : MonoBehaviour
{
    public event SteinStringDele setContentInVoke = null;
    public event SteinFloatDele setCloseInVoke = null;
    public event SteinIntDele setContentFxInVoke = null;
    public event SteinStringDele setBtnInvoke = null;


    public void SetContent(string pStr)
    {
		string str = GameCinemaDialogDataForm.GetInstance().GetStringByString(pStr);

        if (setContentInVoke != null)
        {
            setContentInVoke(str);
        }
    }

    public void SetContent (int pStrIndex)
    {
        // Index 12 is looked up as the string key "12".
        string str = GameCinemaDialogDataForm.GetInstance().GetString(pStrIndex.ToString());

        if (setContentInVoke != null)
        {
            setContentInVoke(str);
        }
    }

    public void SetContentFx(int pInt)
    {
        if (setContentFxInVoke != null)
        {
            setContentFxInVoke(pInt);
        }
    }

   


    public void SetClose(float time)
    {
        if (setCloseInVoke != null)
        {
            setCloseInVoke(time);
        }
    }

	public void SetBtn (string pStr)
	{
		if (setBtnInvoke != null)
		{
			setBtnInvoke(pStr);
		}
	}
}
