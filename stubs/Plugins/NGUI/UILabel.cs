// Stands in for NGUI's UILabel: a widget that keeps its text and font settings and measures it with NGUIText.
using UnityEngine;

public class UILabel : UIWidget
{
    public enum Effect { None, Shadow, Outline, Outline8 }
    public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }
    public enum Crispness { Never, OnDesktop, Always }

    [SerializeField] string mText = "";
    string mProcessedText;
    [SerializeField] int mFontSize = 16;
    [SerializeField] Overflow mOverflow = Overflow.ShrinkContent;
    Vector2 mPrintedSize;
    bool mChanged = true;

    public UIFont bitmapFont;
    public Font trueTypeFont;
    public FontStyle fontStyle = FontStyle.Normal;
    public NGUIText.Alignment alignment = NGUIText.Alignment.Automatic;
    /// <summary>
    /// These are only stored settings. Nothing is drawn, so no shadow or outline ever appears,
    /// unlike NGUI.
    /// </summary>
    public Effect effectStyle = Effect.None;
    public Color effectColor = Color.black;
    public Vector2 effectDistance = Vector2.one;
    public bool applyGradient;
    public Color gradientTop = Color.white;
    public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
    public int spacingX;
    public int spacingY;
    public bool supportEncoding = true;
    public int maxLineCount;

    public string text
    {
        get { return mText; }
        set
        {
            if (value == null) value = "";
            if (mText == value) return;
            mText = value;
            mChanged = true;
            if (mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight) ProcessText();
        }
    }

    public int fontSize { get { return mFontSize; } set { value = Mathf.Clamp(value, 0, 256); if (mFontSize != value) { mFontSize = value; mChanged = true; } } }

    public int defaultFontSize { get { return bitmapFont != null ? bitmapFont.defaultSize : mFontSize; } }

    public Overflow overflowMethod { get { return mOverflow; } set { if (mOverflow != value) { mOverflow = value; mChanged = true; } } }

    public bool multiLine { get { return maxLineCount != 1; } set { maxLineCount = value ? 0 : 1; } }

    public string processedText { get { if (mChanged) ProcessText(); return mProcessedText; } }

    public Vector2 printedSize { get { if (mChanged) ProcessText(); return mPrintedSize; } }

    public override void MarkAsChanged() { mChanged = true; }

    /// <summary>Puts this label's settings into NGUIText, so its measures apply to this label.</summary>
    public void UpdateNGUIText()
    {
        NGUIText.fontSize = mFontSize;
        NGUIText.fontStyle = fontStyle;
        NGUIText.rectWidth = mOverflow == Overflow.ResizeFreely ? 1000000 : mWidth;
        NGUIText.rectHeight = mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight ? 1000000 : mHeight;
        NGUIText.regionWidth = NGUIText.rectWidth;
        NGUIText.regionHeight = NGUIText.rectHeight;
        NGUIText.maxLines = maxLineCount;
        NGUIText.spacingX = spacingX;
        NGUIText.spacingY = spacingY;
        // Fixed at 1 in this stub. For a bitmap font, NGUI scales by fontSize divided by the
        // font's default size.
        NGUIText.fontScale = 1f;
        NGUIText.alignment = alignment;
        NGUIText.encoding = supportEncoding;
        NGUIText.gradient = applyGradient;
        NGUIText.gradientTop = gradientTop;
        NGUIText.gradientBottom = gradientBottom;
        NGUIText.bitmapFont = bitmapFont;
        NGUIText.dynamicFont = trueTypeFont;
        NGUIText.Update();
    }

    /// <summary>Measures the text and, for the resizing overflow modes, fits the widget to it.</summary>
    public void ProcessText()
    {
        mChanged = false;
        UpdateNGUIText();
        // Unlike NGUI, the text is neither wrapped nor shrunk, so processedText always equals
        // text, whatever the overflow mode.
        mProcessedText = mText;
        mPrintedSize = NGUIText.CalculatePrintedSize(mText);
        if (mOverflow == Overflow.ResizeFreely) SetDimensions(Mathf.RoundToInt(mPrintedSize.x), Mathf.RoundToInt(mPrintedSize.y));
        else if (mOverflow == Overflow.ResizeHeight) SetDimensions(mWidth, Mathf.RoundToInt(mPrintedSize.y));
    }

    public override void InitUpdate() { base.InitUpdate(); ProcessText(); }

    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        if (mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight) ProcessText();
    }

    /// <summary>Splits text into what fits in the label's width and height, and says whether all of it fit.</summary>
    public bool Wrap(string text, out string final) { return Wrap(text, out final, 1000000); }

    public bool Wrap(string text, out string final, int height)
    {
        UpdateNGUIText();
        NGUIText.rectHeight = height;
        final = text ?? "";
        if (final.Length == 0) return true;
        float lineHeight = mFontSize + spacingY, x = 0f, y = lineHeight;
        int prev = 0;
        for (int i = 0; i < final.Length; )
        {
            if (supportEncoding && final[i] == '[' && NGUIText.ParseSymbol(final, ref i)) continue;
            char c = final[i];
            float w = c == '\n' ? 0f : NGUIText.GetGlyphWidth(c, prev) + NGUIText.finalSpacingX;
            if (c == '\n' || (x + w > mWidth && x > 0f))
            {
                y += lineHeight;
                x = 0f;
                if (y > height || (maxLineCount > 0 && y > maxLineCount * lineHeight)) { final = final.Substring(0, i); return false; }
            }
            x += w;
            prev = c;
            ++i;
        }
        return true;
    }

    /// <summary>The [url=...] link under a world position, or null.</summary>
    public string GetUrlAtPosition(Vector3 worldPos)
    {
        int index = GetCharacterIndexAtPosition(worldPos);
        return index < 0 ? null : GetUrlAtCharacterIndex(index);
    }

    public string GetUrlAtCharacterIndex(int index)
    {
        string s = processedText;
        if (index < 0 || index >= s.Length) return null;
        int open = s.LastIndexOf("[url=", index, System.StringComparison.Ordinal);
        if (open == -1) return null;
        int close = s.LastIndexOf("[/url]", index, System.StringComparison.Ordinal);
        if (close > open) return null;
        int end = s.IndexOf(']', open + 5);
        if (end == -1 || s.IndexOf("[/url]", end, System.StringComparison.Ordinal) == -1) return null;
        return s.Substring(open + 5, end - open - 5);
    }

    /// <summary>The index in processedText of the glyph under a world position, laid out from the top-left corner; -1 when none is.</summary>
    public int GetCharacterIndexAtPosition(Vector3 worldPos)
    {
        string s = processedText;
        if (string.IsNullOrEmpty(s)) return -1;
        Vector3 local = transform.InverseTransformPoint(worldPos);
        Vector3[] c = localCorners;
        // Alignment and pivot are not applied when finding the character, unlike NGUI, which works
        // from the printed glyph positions.
        float px = local.x - c[0].x, py = c[1].y - local.y;
        UpdateNGUIText();
        float lineHeight = mFontSize + spacingY, x = 0f, y = 0f;
        int prev = 0;
        for (int i = 0; i < s.Length; )
        {
            if (supportEncoding && s[i] == '[' && NGUIText.ParseSymbol(s, ref i)) continue;
            char ch = s[i];
            float w = ch == '\n' ? 0f : NGUIText.GetGlyphWidth(ch, prev) + NGUIText.finalSpacingX;
            if (ch == '\n' || (x + w > mWidth && x > 0f)) { y += lineHeight; x = 0f; }
            if (ch != '\n' && py >= y && py < y + lineHeight && px >= x && px < x + w) return i;
            x += w;
            prev = ch;
            ++i;
        }
        return -1;
    }
}
