using System.Collections.Generic;
using ProtoCommon;

/// <summary>
/// A gem's data: the attributes it gives when inlaid.
/// </summary>
public class GemGoodsData : ItemDataBase
{
    public List<AttriTypeValueItem> attList = new List<AttriTypeValueItem>();

    public GemGoodsData()
    {
        type = GoodsDataType.Gem;
    }
}
