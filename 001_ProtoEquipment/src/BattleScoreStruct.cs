/*
 * Groups the widgets of one scoreboard row so one object can fill a whole row; it holds no logic.
 */
using UnityEngine;

public class BattleScoreStruct
{
    public GameObject selfObj;
    public UILabel level;
	public UILabel nameLbl;
	public UILabel killLbl;
	public UILabel honorLbl;
	public UILabel fightPowerLbl;
    public UILabel deadLbl;
    public UIIcon carrerIcon;
    public GameObject mvpObj;
}
