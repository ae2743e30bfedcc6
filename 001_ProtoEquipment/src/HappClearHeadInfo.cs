/*
 * Plain holder for one player's head display: name and score labels, a self marker, rank sprite
 * and label, and two buff lists that start empty.
 */
using System.Collections.Generic;
using ProtoMatchThree;
using UnityEngine;
public class HappClearHeadInfo {
	public GameObject mHead;
	public GameObject mBg;
	public UILabel mName;
	public UILabel mScore;
	public GameObject mMe;
	public UIIcon mCarea;
	public UISprite mRank;
	public UILabel mRankLbl;
	public GameObject mBuffs;
	public List<UIIcon> mBuffIcon=new List<UIIcon>();
	public List<UILabel> mBuffTime=new List<UILabel>();
}
