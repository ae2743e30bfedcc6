/*
 * Shows a countdown bar for a skill. StartTick sets the name, the full time and an empty bar, then
 * schedules DoTick. DoTick runs again every 0.05 s through Invoke, showing the remaining time and
 * filling the bar by elapsed time over total time. When the time is up it deactivates the object.
 */
using UnityEngine;

public class SkillNoticeBarTickDown : MonoBehaviour
{
    UILabel indicatorName;
    UILabel indicatorTime;
    UIProgressBar indicatorBar;

    float startTickTime;
    float tickTime;

    void OnDisable() { StopAllCoroutines(); }

    void Awake()
    {
        indicatorName = transform.Find( "IndicatorName" ).GetComponent<UILabel>();
        indicatorTime = transform.Find( "IndicatorTime" ).GetComponent<UILabel>();
        indicatorBar = transform.Find( "IndicatorBar" ).GetComponent<UIProgressBar>();
    }

    public void StartTick( string skillName , float time )
    {
        // Lets StartTick run before Awake has looked up the child widgets.
        if ( indicatorName == null )
        {
            Awake();
        }
        indicatorName.text = string.Format( ManualLangCommon.GetString( 9054, false ), skillName );
        indicatorTime.text = time.ToString( "F2" );
        indicatorBar.value = 0f;
        tickTime = time;
        startTickTime = Time.realtimeSinceStartup;

        // Cancelling first stops a restart from running two tick chains at once.
        CancelInvoke( "DoTick" );
        Invoke( "DoTick" , 0.05f );
    }

    void DoTick()
    {
        if ( tickTime > ( Time.realtimeSinceStartup - startTickTime ) )
        {
            indicatorTime.text = ( tickTime - ( Time.realtimeSinceStartup - startTickTime ) ).ToString( "F1" );
            // For example, with time 2 and 0.5 s elapsed, the label shows 1.5 and the bar shows
            // 0.25.
            indicatorBar.value = ( Time.realtimeSinceStartup - startTickTime ) / tickTime;
            Invoke( "DoTick" , 0.05f );
        }
        else
        {
            gameObject.SetActive( false );
        }
    }
}
