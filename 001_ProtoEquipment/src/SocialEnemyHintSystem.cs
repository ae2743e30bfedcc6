/*
 * Keeps one lazily created list of role ids that carry an enemy red point, fires
 * OnRedPointRoleInvoke whenever that list changes, and reports red point 10 on or off to
 * RedPointSystem.
 */
using System.Collections.Generic;

public class SocialEnemyHintSystem
{
    private static SocialEnemyHintSystem mInstance;

    public List<int> mRedPointRoleList = new List<int>();

    public event SteinSimpleDele OnRedPointRoleInvoke;

    public static SocialEnemyHintSystem GetInstance()
    {
        if(mInstance == null)
        {
            mInstance = new SocialEnemyHintSystem();
        }
        return mInstance;
    }

    public void AddRedPoint(int roleID)
    {
        if(!mRedPointRoleList.Contains(roleID))
        {
            mRedPointRoleList.Add(roleID);
            if(OnRedPointRoleInvoke != null)
            {
                OnRedPointRoleInvoke();
            }
        }
        // This runs even when the id was already in the list, so the on state is reported again.
        if(mRedPointRoleList.Count > 0)
        {
            RedPointSystem.GetInstance().OnRedPointNomrmalChange(10, true, null);
        }
    }

    public void RemovePoint(int roleID)
    {
        if (mRedPointRoleList.Contains(roleID))
        {
            mRedPointRoleList.Remove(roleID);
            if (OnRedPointRoleInvoke != null)
            {
                OnRedPointRoleInvoke();
            }
        }
        // Off is reported whenever the list is empty after the call, even if the id was not in it.
        if (mRedPointRoleList.Count == 0)
        {
            RedPointSystem.GetInstance().OnRedPointNomrmalChange(10, false, null);
        }
    }
}
