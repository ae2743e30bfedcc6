/// <summary>
/// Holds an equipment cell together with one attribute's type and integer value.
/// </summary>
public class SuccinctAttrInfo
{
	public EquipmentCell mEquipCell;

	public int mAttrValue;

	public int mAttrType;

	public SuccinctAttrInfo()
	{
	}
}
