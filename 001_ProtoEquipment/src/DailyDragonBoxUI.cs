/*
 * Counts down from 15 seconds each time the panel starts and shows the remaining whole seconds,
 * then calls SendGetBoxReward and closes itself. Update drives the countdown. The close button
 * takes the same two steps early, while the Box button calls SendGetBoxReward alone.
 */
using UnityEngine;
using Albenor.Commons.Network;
using System;
using System.Text;




public class DailyDragonBoxUI : ASteinUIBase
{ 
	private UILabel timeCountLbl;
    /// <summary>
    /// Seconds left; OnStart resets it to 15, so a reopened panel restarts the countdown.
    /// </summary>
    private float t = 15.0f;
   
    public override String DefaultLayer
    {
        get{ return "main";  }
    }
    public override string Displayer
    {
        get{ return "Main";  }
    }
    public override void OnStart(object param=null)
    {
        	 t = 15.0f;	
     }
    
     public override void OnStop(object param=null)
     {   
     }
    public override void OnOpenBegin()
    {
    }
    protected override void ManualAssembleUI()
    {
         base.ManualAssembleUI();
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
    	switch(widget.data.type)
    	{
    		
    		case SteinUIWidgetType.SteinButton:
    			switch(widget.widgetGo.name)
    			{
        			 case "closeBgBtn":		
                    UIEventListener.Get(widget.widgetGo).onClick = this.CloseBtnOnClick;
                    break;
                   
                case "Box":
                    UIEventListener.Get(widget.widgetGo).onClick = this.SendGetBoxReward;
                    break;
				}
    			break;
    		case SteinUIWidgetType.Label:
    			switch(widget.widgetGo.name)
    			{
    				case "timeCount":
                           timeCountLbl = (widget as SUILableWidget).lable;
    					break;
    			}
    			break;
    	}
    }
    void SendGetBoxReward(GameObject go)
    {
    	
    }
    void Update()
	{
    	 // timeCountLbl must already come from the timeCount label, since it is written every
    	 // frame while t > 0.
    	 if (t>0)
    	 {
                 // The colour tag is joined to the localized template before formatting, so it
                 // stays a prefix. Seconds are truncated, so 14.7 shows as 14.
                 timeCountLbl.text = string.Format("[d69c82]" + ManualLangCommon.GetString(392), (int)t);
    		     t -= Time.deltaTime;
    	 }
    	 else
    	 {
    	 	     SendGetBoxReward(null);
    	 	     SelfClose();
    	 }
    }


    void CloseBtnOnClick(GameObject go)
    {
        SendGetBoxReward(null);
        SelfClose();
    }
}
