/// <summary>
/// Copies the eight display fields of a ProtoTitle.TitleEffectItem (id, name, effect id, font size,
/// three colour strings and background image id) into a plain object that can be held apart from
/// the message.
/// </summary>
public class TitleItemInfo
{
    public int titleId;
    public string titleName;
    public int titleEffectId;
    public int fontSize;
    public string titleColor;
    public string gradualColor;
    public string strokeColor;
    public string backImageId;


    public TitleItemInfo(ProtoTitle.TitleEffectItem titleItem)
    {
        this.titleId = titleItem.titleId;
        this.titleName = titleItem.titleName;
        this.titleEffectId = titleItem.titleEffectId;
        this.fontSize = titleItem.fontSize;
        this.titleColor = titleItem.titleColor;
        this.gradualColor = titleItem.gradualColor;
        this.strokeColor = titleItem.strokeColor;
        this.backImageId = titleItem.backImageId;
    }
}
