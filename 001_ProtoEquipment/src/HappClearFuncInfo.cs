/*
 * Plain holder for an icon sprite, cooldown sprite, time label and float cooldown value.
 */
using UnityEngine;

public class HappClearFuncInfo {
	public UISprite mIcon;
	public UISprite mCD;
	public UILabel mTime;
	public float mCDTimeFromBegin;
}
