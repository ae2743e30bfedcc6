// Stands in for NGUI's UISpriteData: one sprite's rectangle, border and padding inside an atlas.
public class UISpriteData
{
    public string name = "Sprite";
    public int x, y, width, height;
    public int borderLeft, borderRight, borderTop, borderBottom;
    public int paddingLeft, paddingRight, paddingTop, paddingBottom;

    public bool hasBorder { get { return (borderLeft | borderRight | borderTop | borderBottom) != 0; } }
    public bool hasPadding { get { return (paddingLeft | paddingRight | paddingTop | paddingBottom) != 0; } }

    public void SetRect(int x, int y, int width, int height) { this.x = x; this.y = y; this.width = width; this.height = height; }
}
