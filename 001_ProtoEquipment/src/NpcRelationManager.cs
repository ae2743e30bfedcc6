/*
 * Keeps the client's relationship state in one lazily created instance: NPC values by id, the
 * phase table, change records, gift goods and the current NPC dialog history. Init replaces the
 * values and phases from notify 1770 after calling Clear, which nulls every collection and
 * mDialog. The dialog history is stored per role and NPC in a local FileConfiguration as Base64 of
 * a small binary record. Load and Save convert it through ReadDialog and WriteDialog, which must
 * keep the same field order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Albenor;
using Albenor.Commons;

public class NpcRelationManager
{
	private static NpcRelationManager mInstance;

	public Dictionary<int, ProtoRelationship.RelationshipValueItem> mNpcs;
	public List<ProtoRelationship.RelationshipPhaseItem> mPhases;
	public NpcDialog mDialog = new NpcDialog();
	public string mCurDialog;
	public List<string> mCurOptions;
	public List<NpcRelationChangeData> mChangeList;

	public static NpcRelationManager GetInstance()
	{
		if (mInstance == null)
		{
			mInstance = new NpcRelationManager();
		}
		return mInstance;
	}
    /// <summary>
    /// A duplicate id in valueItems makes Dictionary.Add throw.
    /// </summary>
    public void Init(ProtoRelationship.C1770_RelationshipNotifyMessage msg)
	{
		Clear();

		mNpcs = new Dictionary<int, ProtoRelationship.RelationshipValueItem>(new IntEqualityComparer());
		mNpcs.Clear();
		for (int i = 0; i < msg.valueItems.Count; i++)
		{
			int id = msg.valueItems[i].id;
			mNpcs.Add(id, msg.valueItems[i]);
		}

		mPhases = new List<ProtoRelationship.RelationshipPhaseItem>();
		mPhases.Clear();
		mPhases.AddRange(msg.phaseItems);
	}
	/// <summary>
	/// Leaves mCurDialog and mCurOptions untouched. After this, UpdateNpc, AddNpc, GetPhase and
	/// GetGiftList need Init or AddGiftList to run again.
	/// </summary>
	public void Clear()
	{
		if (mNpcs != null)
		{
			mNpcs.Clear();
		}
		mNpcs = null;
		if (mPhases != null)
		{
			mPhases.Clear();
		}
		mPhases = null;
		if (mChangeList != null)
		{
			mChangeList.Clear();
		}
		mChangeList = null;
		this.mDialog = null;
		if (mGifts != null)
		{
			mGifts.Clear();
		}
		mGifts = null;
	}

	/// <summary>
	/// Returns the first phase in list order whose rangeB is at least value, or else the last
	/// phase. With rangeB values 100, 300 and 600, a value of 250 gives the second phase and 900
	/// gives the last. An empty list throws.
	/// </summary>
	public ProtoRelationship.RelationshipPhaseItem GetPhase(int value)
	{
		int num = mPhases.Count;
		for (int i = 0; i < num; i++)
		{
			ProtoRelationship.RelationshipPhaseItem phase = mPhases[i];
			if (value <= phase.rangeB)
			{
				return phase;
			}
		}
		return mPhases[num - 1];
	}

	/// <summary>
	/// An unknown id is ignored; the stored item is changed in place.
	/// </summary>
	public void UpdateNpc(int id, int value)
	{
		if (!mNpcs.ContainsKey(id))
		{
			return;
		}
		mNpcs[id].value = value;
	}
	/// <summary>
	/// An id that is already present keeps its first entry.
	/// </summary>
	public void AddNpc(ProtoRelationship.RelationshipValueItem npc)
	{
		if (mNpcs.ContainsKey(npc.id))
		{
			return;
		}
		mNpcs.Add(npc.id, npc);
	}
	public ProtoRelationship.RelationshipValueItem GetNpc(int id)
	{
		if (mNpcs == null || !mNpcs.ContainsKey(id))
		{
			return null;
		}
		return mNpcs[id];
	}

	/// <summary>
	/// Scans type-1 characters and returns the first whose NPC model has this relationShipID, or
	/// null if none does.
	/// </summary>
	public XBNpc GetNpcObject(int id)
	{
		XBNpc ret = null;
		int mindis = 0;
		List<ASteinCharacterBase> list = SteinCharacterManager.GetInstance().FindCharacterListByType(1);
		for (int i = 0; i < list.Count; i++)
		{
			if (list[i].CharacterModel == null)
				continue;

			if ((list[i].CharacterModel as XBNpc).relationShipID == id)
			{
				if (ret == null || mindis < 0)
				{
					ret = list[i].CharacterModel as XBNpc;
				}
			}
		}
		return ret;
	}

	public void AddChangeList(string name, int add, string phaseName)
	{
		NpcRelationChangeData data = new NpcRelationChangeData();
		data.mName = name;
		data.mAdd = add;
		data.mPhaseName = phaseName;
		if (mChangeList == null)
		{
			mChangeList = new List<NpcRelationChangeData>();
		}
		mChangeList.Add(data);
	}


	public const string DIALOG_KEY = "dialog";

	/// <summary>
	/// Reads the config named "&lt;RoleId&gt;_&lt;npcID&gt;"; for example, role 42 and NPC 7 use
	/// "42_7". A missing key or any decode failure (bad Base64, short data, negative count) sets
	/// mDialog to null and returns false.
	/// </summary>
	public bool Load(int npcID)
	{
		FileConfiguration fileconfig = new FileConfiguration(RoleCharacter.GetInstance().RolePlayer.RoleId + "_" + npcID);
		if (!fileconfig.ContainsKey(DIALOG_KEY))
		{
			this.mDialog = null;
			return false;
		}
		try
		{
			string data = fileconfig.GetString(DIALOG_KEY);
			
			byte[] buffer = System.Convert.FromBase64String(data);
			var stream = new MemoryStream(buffer);
			this.mDialog = ReadDialog(stream);
			return true;
		}
		catch (Exception)
		{
		}

		this.mDialog = null;
		return false;
	}

	/// <summary>
	/// Writes mDialog to the config named by the role and mDialog.mID, so mDialog must be non-null.
	/// A write error is logged, and whatever bytes were already written are still saved.
	/// </summary>
	public void Save()
	{
		FileConfiguration fileconfig = new FileConfiguration(RoleCharacter.GetInstance().RolePlayer.RoleId + "_" + mDialog.mID);
		MemoryStream stream = new MemoryStream();
		try
		{
			WriteDialog(stream, mDialog);
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError(e);
		}
		byte[] data = stream.ToArray();
		string s = Convert.ToBase64String(data);
		
		fileconfig.SetString(DIALOG_KEY, s);
		fileconfig.Save();
	}

	/// <summary>
	/// The layout is int32 id, int32 seq and int32 count, then for each text a bool flag followed,
	/// when true, by a BinaryWriter length-prefixed string. A null mTexts writes a count of 0, and
	/// a null text is kept as a false flag.
	/// </summary>
	private static void WriteDialog(Stream stream, NpcDialog dialog)
	{
		BinaryWriter writer = new BinaryWriter(stream);
		writer.Write(dialog.mID);
		writer.Write(dialog.mSeq);
		int count = dialog.mTexts == null ? 0 : dialog.mTexts.Count;
		writer.Write(count);
		for (int i = 0; i < count; i++)
		{
			string text = dialog.mTexts[i];
			writer.Write(text != null);
			if (text != null)
			{
				writer.Write(text);
			}
		}
		writer.Flush();
	}

	/// <summary>
	/// Reads the WriteDialog layout in the same order, so null texts come back as null.
	/// </summary>
	private static NpcDialog ReadDialog(Stream stream)
	{
		BinaryReader reader = new BinaryReader(stream);
		NpcDialog dialog = new NpcDialog();
		dialog.mID = reader.ReadInt32();
		dialog.mSeq = reader.ReadInt32();
		int count = reader.ReadInt32();
		if (count < 0)
		{
			throw new IOException("Invalid dialog data");
		}
		dialog.mTexts = new List<String>();
		for (int i = 0; i < count; i++)
		{
			bool hasText = reader.ReadBoolean();
			dialog.mTexts.Add(hasText ? reader.ReadString() : null);
		}
		return dialog;
	}

    /// <summary>
    /// Appends the current NPC line and then the chosen option, keeping the NPC-then-player
    /// pairing. mCurDialog and mCurOptions must already be set, and optionIndex must be in range.
    /// </summary>
    public void SaveNewDialog(int id, int seq, int optionIndex)
    {
		if (mDialog == null)
		{
			mDialog = new NpcDialog();
		}
		mDialog.mID = id;
		mDialog.mSeq = seq;
		mDialog.mTexts.Add(mCurDialog);
		mDialog.mTexts.Add(mCurOptions[optionIndex]);
    }

#region 尊敬购买
	private List<ProtoRelationship.RelationshipGiftItem> mGifts;
	/// <summary>
	/// Null or empty input keeps the previous list; any other input replaces it.
	/// </summary>
	public void AddGiftList(List<ProtoRelationship.RelationshipGiftItem> list)
	{
		if (list == null || list.Count <= 0)
			return;
		if (mGifts == null)
		{
			mGifts = new List<ProtoRelationship.RelationshipGiftItem>();
		}
		mGifts.Clear();
		mGifts.AddRange(list);
	}

	public bool IsHasGiftList()
	{
		if (mGifts == null || mGifts.Count <= 0)
			return false;
		return true;
	}
	
	/// <summary>
	/// Collects each gift's goods unless id is in that gift's notCanList; for example, notCanList
	/// {3, 5} excludes id 5 but not id 4. mGifts must already have been filled by AddGiftList.
	/// </summary>
	public List<ProtoGoodsCommon.GoodsLiteItem> GetGiftList(int id)
	{
		List<ProtoGoodsCommon.GoodsLiteItem> ret = new List<ProtoGoodsCommon.GoodsLiteItem>();
		for (int i = 0; i < mGifts.Count; i++)
		{
			ProtoRelationship.RelationshipGiftItem item = mGifts[i];
			if (item.notCanList == null || item.notCanList.Count <= 0)
			{
				ret.Add(item.goods);
			}
			else
			{
				bool isOk = true;
				for (int j = 0; j < item.notCanList.Count; j++)
				{
					if (item.notCanList[j] == id)
					{
						isOk = false;
						break;
					}
				}
				if (isOk)
				{
					ret.Add(item.goods);
				}
			}
		}
		return ret;
	}

#endregion
}

[System.Serializable]
public class NpcDialog
{
	public int mID;
	public int mSeq;
	public List<String> mTexts = new List<String>();
}

public class NpcRelationChangeData
{
	public string mName;
	public int mAdd;
	public string mPhaseName;
}
