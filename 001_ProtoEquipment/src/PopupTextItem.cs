/*
 * Shows a floating text popup whose bitmap font, spacing and size depend on the font type. Each
 * StartPop delays the label by a shared, rolling amount, then turns on the Animator with the given
 * controller. Animator events 12 or 15 end the popup early through SetDone; otherwise the base 1.2
 * second timer ends it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PopupTextItem : PopupItem
{
    private UILabel lable;
    private FontGroupData pFontData;
    /// <summary>
    /// Shared by all text popups, so pops that follow each other get different start delays.
    /// </summary>
    public static int mRandomTick = 0;
    /// <summary>
    /// Hides the inherited mController field. base.StartPop sets the inherited one, and this one is
    /// what playAnim applies.
    /// </summary>
    private RuntimeAnimatorController mController;

    System.IDisposable mSubscription;
    public PopupTextItem()
        : base()
    {
    }

    /// <summary>
    /// Both tables are indexed by the PopupFontType value cast to int, so they cover only the
    /// values 0 to 4.
    /// </summary>
    int[] fontSpace = new int[]{ -8,-8,-8,-8,-10};
    int[] fontSize = new int[] { 35, 25, 32, 22 ,35};

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        lable = widget.widgetGo.GetComponent<UILabel>();
        lable.enabled = true;
        lable.mCheckAlpha = true;
        pFontData = widget.widgetGo.GetComponent<FontGroupData>();
    }

    private float mDelayTime = 0.1f;
    public override void StartPop(string content, AttChangeTextPopup.PopupFontType pFontType, RuntimeAnimatorController controller)
    {
        base.StartPop(content, pFontType, controller);
            
        lable.text = content;
        
        if (pFontType == AttChangeTextPopup.PopupFontType.CritCombat)
        {   lable.depth = 25;
        }
        else
        {
            lable.depth = 20;
        }
        lable.bitmapFont = pFontData.FontList[(int)pFontType];
        lable.spacingX = fontSpace[(int)pFontType];
        lable.fontSize = fontSize[(int)pFontType];
        lable.transform.localScale = Vector3.one;
        // Adds a random horizontal shift from -50 to 49, since integer Random.Range excludes the
        // maximum.
        lable.transform.localPosition = Vector3.right*(Random.Range(-50,50));

        mActive = true;
        mIsDone = false;

        // The label and the Animator stay off until the delay ends.
        lable.gameObject.SetActive(false);
        gameObject.GetComponent<Animator>().enabled = false;
        mController = controller;

        // For example, a tick of 0 gives no delay; adding 120 leaves 120, so the next delay is
        // 0.12 s. The modulo keeps the tick below 410, so every delay stays under 0.41 s.
        mDelayTime = mRandomTick/1000.0f;
        mRandomTick += Random.Range(50, 150);
        mRandomTick %= 410;
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine("playAnim");
        }
        else
        {
            // Unity will not start a coroutine on an inactive object, so the label and Animator
            // are turned on at once.
            lable.gameObject.SetActive(true);
            gameObject.GetComponent<Animator>().enabled = true;
            gameObject.GetComponent<Animator>().runtimeAnimatorController = mController;
        }

        MessengerBehaviour messenger = gameObject.EnsureComponent<MessengerBehaviour>();
        mSubscription = messenger.Messenger.Subscribe<AnimatorEventMessage>(OnAnimatorEvent);
        
    }

    void OnDisable()
    {
        if(mSubscription!=null)	mSubscription.Dispose();
        StopAllCoroutines();

    }

    protected virtual void OnAnimatorEvent(AnimatorEventMessage eventArgs)
    {
        // EventID must parse as an integer. Event 14 does nothing, while 12 and 15 finish the
        // popup.
        switch (int.Parse(eventArgs.EventID))
        {
            case 14:
                break;
            case 15:
            case 12:
                {
                    SetDone();
                    break;
                }
        }
    }
    IEnumerator playAnim()
    {
        yield return new WaitForSeconds(mDelayTime);
        lable.gameObject.SetActive(true);
        gameObject.GetComponent<Animator>().enabled = true;
        gameObject.GetComponent<Animator>().runtimeAnimatorController = mController;
    }

}
