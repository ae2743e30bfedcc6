/*
 * Abstract contract for a character HUD item: setup from an IHUDOwner, removal, height, position
 * and HudType.
 */
using UnityEngine;

public abstract class ACharacterHudItem : WidgetsOwner {

	public abstract void Setup(IHUDOwner character);
	public abstract void OnRemove();

	//高度
	public abstract	float Height{get;}

	//位置
	public abstract int Pos{get;}

	
	public abstract	HudType type{get;}
}
