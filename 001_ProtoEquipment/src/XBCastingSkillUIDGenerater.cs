/// <summary>
/// Static counter that hands out IDs 1, 2, 3 and so on, restarting at 1 after int.MaxValue.
/// </summary>
public class XBCastingSkillUIDGenerater
{
	public static int GetUID()
	{
		if (mCurUID == int.MaxValue)
		{
			mCurUID = 0;
		}

		mCurUID++;

		return mCurUID;
	}

	private static int mCurUID = 0;
}
