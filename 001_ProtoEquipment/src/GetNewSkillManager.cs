/*
 * Keeps one shared queue of newly unlocked skills and hands it to the skill-unlock module. A
 * single instance is created on first use. AddNewSkillToList appends an entry and passes the whole
 * list to command 0 of that module, which opens the unlock popup. The popup calls
 * RemoveSkillListByIndex(0) to drop the entry it has just shown. SkillGuideOcc tells the virtual
 * joystick which skill slot and guide step to highlight.
 */
using System.Collections.Generic;

public class SkillUnLockDataBase
{
    public string mSkillName;
    public int mSkillIconID;
    public string mSkillType;
    public string mSkillDetail;
    public int mSkillIndex;
}

public class GetNewSkillManager
{
    /// <summary>
    /// 是否在拜师逻辑中获得的新技能
    /// </summary>
    public bool mIsInCopyLogic;

    static GetNewSkillManager mInstance;

    /// <summary>
    /// The popup gets this same list object through command 0, so removing an entry here also
    /// removes it from the popup's data.
    /// </summary>
    public List<SkillUnLockDataBase> GetNewSkillList = new List<SkillUnLockDataBase>();

    public int NewSKillIndex = 1;

    /// <summary>
    /// Skill indexes that the guide is pointed back to; Back is the starting index above.
    /// </summary>
    public enum UnlockSkill
    {
        Back = 1,
    }

    private GetNewSkillManager()
    {
    }

    public static GetNewSkillManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new GetNewSkillManager();
        }
        return mInstance;
    }

    public void SkillGuideOcc(int guideindex)
    {
        // Sends the payload as "slot_guide". For example, NewSKillIndex 1 and guideindex 3 give
        // "1_3".
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.OP_SKillUnlock, string.Format("{0}_{1}", NewSKillIndex, guideindex));
    }

    public void AddNewSkillToList(SkillUnLockDataBase NewSkillData)
    {
        // A null entry is ignored, and the module is not called.
        if (NewSkillData == null)
            return;
        GetNewSkillList.Add(NewSkillData);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSkillUnLock.MODULE_ID, 0, GetNewSkillList);
    }

    public void RemoveSkillListByIndex(int index)
    {
        // An empty list is left unchanged. The popup only ever passes index 0.
        if (GetNewSkillList.Count > 0)
        {
            GetNewSkillList.RemoveAt(index);
        }
    }
}
