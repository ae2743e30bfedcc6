/// <summary>
/// A transform (soul) goods' data: its score and verve level.
/// </summary>
public class TransformGoods : ItemDataBase
{
    public int Score;
    public int verveLevel;

    public TransformGoods()
    {
        type = GoodsDataType.Transform;
    }
}
