/*
 * Holds level rows, each pairing a level with its maxExp and keyed by level through MainKey, in a
 * map owned by a lazily created singleton. GetLevelData returns null for a level not in the map.
 */
using System.Collections.Generic;

public class LevelData : IClientData
{
	public int level;
	public int maxExp;
	public LevelData() {
	}

    public int MainKey
    {
        get { return level; }
    }
}

public class LevelDataForm : ASteinDataForm {
	private static LevelDataForm _instance;
	private Dictionary<int, LevelData> mDataMap = new Dictionary<int, LevelData>(new Albenor.IntEqualityComparer());
	public LevelDataForm() {
	}

	public static LevelDataForm GetInstance() {
		if (_instance == null) {
			_instance = new LevelDataForm();
		}
		return _instance;
	}

	protected override IClientData InternalProcessData() {
		return null;
	}

	protected override void InitAllData() {
	}

	public override void Release() {
		if (mDataMap != null) {
			// The map is left null after this, so GetLevelData must not be called once the form is
			// released.
			mDataMap.Clear();
			mDataMap = null;
		}
	}

	public LevelData GetLevelData(int level) {
        if (mDataMap.ContainsKey(level))
		    return mDataMap[level];
        return null;
	}
}
