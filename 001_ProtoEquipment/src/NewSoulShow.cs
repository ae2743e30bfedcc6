/// <summary>
/// Data holder for a soul-show display: the item, a variation flag, and paired a/b grow and rate
/// values.
/// </summary>
public class NewSoulShow
{
	public ProtoShapeShifting.ShapeShiftingItem mSoul;

	public bool mIsVariation;

	public int mGrowA;

	public int mGrowB;

	public int mRateA;

	public int mRateB;

	public int mRate2A;

	public int mRate2B;

	public NewSoulShow()
	{
	}
}
