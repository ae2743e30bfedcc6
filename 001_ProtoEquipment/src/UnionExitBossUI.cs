/*
 * Guild boss exit panel that draws on the main layer; its lifecycle overrides add nothing beyond
 * calling the base, and the exit button handler is empty.
 */
using UnityEngine;
public class UnionExitBossUI : ASteinUIBase {
	public UnionExitBossUI () { 
	}
	public override void OnStart (object param = null) {
        
    }
	public override void OnOpenBegin () { 
	}
	public override void OnOpenComplete () { 
		base.OnOpenComplete();
	}
	public override void OnPostWidgetAssemble (WidgetBase widget) { 
		base.OnPostWidgetAssemble(widget);
	}
	public void ExitBtnOnClick () { }
	public override string DefaultLayer {
		get { return "main"; }
	}
	public override string Displayer {
		get { return "Main"; }
	}
	public override void OnStop (object param = null) {
	}
}
