// Stands in for NGUI's NGUIText: the shared text settings, colour and symbol parsing, and a plain glyph-width measure.
using System.Text;
using UnityEngine;

public static class NGUIText
{
    public enum Alignment { Automatic, Left, Center, Right, Justified }

    public static int fontSize = 16;
    public static int finalSize = 16;
    public static float fontScale = 1f;
    public static float pixelDensity = 1f;
    public static FontStyle fontStyle = FontStyle.Normal;
    public static Alignment alignment = Alignment.Left;
    public static Color tint = Color.white;
    public static int rectWidth = 1000000;
    public static int rectHeight = 1000000;
    public static int regionWidth = 1000000;
    public static int regionHeight = 1000000;
    public static int maxLines;
    public static bool gradient;
    public static Color gradientBottom = Color.white;
    public static Color gradientTop = Color.white;
    public static bool encoding = true;
    public static float spacingX;
    public static float spacingY;
    public static bool premultiply;
    public static float finalSpacingX;
    public static float finalLineHeight = 16f;
    public static float baseline;
    public static UIFont bitmapFont;
    public static Font dynamicFont;

    /// <summary>Derives the final size, spacing and line height from the settings a label put here.</summary>
    public static void Update() { Update(true); }

    /// <summary>
    /// The request flag is ignored and baseline is never set here; NGUI's Update also requests
    /// characters from a dynamic font and takes the baseline from them.
    /// </summary>
    public static void Update(bool request)
    {
        finalSize = Mathf.RoundToInt(fontSize / pixelDensity);
        finalSpacingX = spacingX * fontScale;
        finalLineHeight = (finalSize + spacingY) * fontScale;
    }

    /// <summary>
    /// This only recomputes the final values; NGUI's Prepare also requests the text's characters
    /// from a dynamic font.
    /// </summary>
    public static void Prepare(string text) { Update(); }

    /// <summary>Width of one glyph: CJK and other wide characters take a full em, the rest half of one.</summary>
    public static float GetGlyphWidth(int ch, int prev)
    {
        if (ch == '\n') return 0f;
        // Widths come from finalSize alone here: prev is ignored, so there is no kerning, and
        // neither font is read, unlike NGUI, which measures each real glyph.
        float w = ch >= 0x2E80 ? finalSize : Mathf.Ceil(finalSize * 0.5f);
        return w * fontScale;
    }

    public static Vector2 CalculatePrintedSize(string text)
    {
        Vector2 v = Vector2.zero;
        if (string.IsNullOrEmpty(text)) return v;
        if (encoding) text = StripSymbols(text);
        Prepare(text);
        float x = 0f, maxX = 0f, lineHeight = finalSize + spacingY;
        int lines = 1, prev = 0;
        foreach (char c in text)
        {
            if (c == '\n') { maxX = Mathf.Max(maxX, x); x = 0f; ++lines; prev = 0; continue; }
            float w = GetGlyphWidth(c, prev) + finalSpacingX;
            if (x + w > rectWidth && x > 0f) { maxX = Mathf.Max(maxX, x); x = 0f; ++lines; }
            x += w;
            prev = c;
        }
        maxX = Mathf.Max(maxX, x);
        v.x = maxX;
        v.y = lines * lineHeight - spacingY;
        return v;
    }

    public static Color ParseColor(string text, int offset = 0) { return ParseColor24(text, offset); }

    public static Color ParseColor24(string text, int offset)
    {
        // Null or too-short text gives black here; NGUI's version reads the six characters without
        // this check.
        if (text == null || text.Length < offset + 6) return Color.black;
        int r = (NGUIMath.HexToDecimal(text[offset]) << 4) | NGUIMath.HexToDecimal(text[offset + 1]);
        int g = (NGUIMath.HexToDecimal(text[offset + 2]) << 4) | NGUIMath.HexToDecimal(text[offset + 3]);
        int b = (NGUIMath.HexToDecimal(text[offset + 4]) << 4) | NGUIMath.HexToDecimal(text[offset + 5]);
        return new Color(r / 255f, g / 255f, b / 255f);
    }

    public static Color ParseColor32(string text, int offset)
    {
        Color c = ParseColor24(text, offset);
        if (text != null && text.Length >= offset + 8)
            c.a = ((NGUIMath.HexToDecimal(text[offset + 6]) << 4) | NGUIMath.HexToDecimal(text[offset + 7])) / 255f;
        return c;
    }

    public static string EncodeColor(Color c) { return EncodeColor24(c); }

    public static string EncodeColor24(Color c)
    {
        int i = (Mathf.RoundToInt(c.r * 255f) << 16) | (Mathf.RoundToInt(c.g * 255f) << 8) | Mathf.RoundToInt(c.b * 255f);
        return i.ToString("X6");
    }

    public static string EncodeColor(string text, Color c) { return "[c][" + EncodeColor24(c) + "]" + text + "[-][/c]"; }

    public static bool ParseSymbol(string text, ref int index)
    {
        int sub = 0; bool bold = false, italic = false, underline = false, strike = false, ignoreColor = false;
        return ParseSymbol(text, ref index, null, false, ref sub, ref bold, ref italic, ref underline, ref strike, ref ignoreColor);
    }

    /// <summary>Reads one [..] markup symbol at index; when it is one, moves index past it and applies it.</summary>
    public static bool ParseSymbol(string text, ref int index, BetterList<Color> colors, bool premultiply,
        ref int sub, ref bool bold, ref bool italic, ref bool underline, ref bool strike, ref bool ignoreColor)
    {
        int length = text.Length;
        if (index + 3 > length || text[index] != '[') return false;
        if (text[index + 2] == ']')
        {
            if (text[index + 1] == '-') { if (colors != null && colors.size > 1) colors.RemoveAt(colors.size - 1); index += 3; return true; }
            switch (text.Substring(index, 3))
            {
                case "[b]": bold = true; index += 3; return true;
                case "[i]": italic = true; index += 3; return true;
                case "[u]": underline = true; index += 3; return true;
                case "[s]": strike = true; index += 3; return true;
                case "[c]": ignoreColor = true; index += 3; return true;
            }
        }
        if (index + 4 > length) return false;
        if (text[index + 3] == ']')
        {
            switch (text.Substring(index, 4))
            {
                case "[/b]": bold = false; index += 4; return true;
                case "[/i]": italic = false; index += 4; return true;
                case "[/u]": underline = false; index += 4; return true;
                case "[/s]": strike = false; index += 4; return true;
                case "[/c]": ignoreColor = false; index += 4; return true;
            }
            // A two-digit hex tag is only skipped here; NGUI's version uses it to set the alpha of
            // the text that follows.
            if (IsHex(text[index + 1]) && IsHex(text[index + 2])) { index += 4; return true; }
        }
        if (index + 5 <= length && text.Substring(index, 5) == "[sub]") { sub = 1; index += 5; return true; }
        if (index + 5 <= length && text.Substring(index, 5) == "[sup]") { sub = 2; index += 5; return true; }
        if (index + 6 <= length && (text.Substring(index, 6) == "[/sub]" || text.Substring(index, 6) == "[/sup]")) { sub = 0; index += 6; return true; }
        if (index + 6 <= length && text.Substring(index, 6) == "[/url]") { index += 6; return true; }
        if (index + 6 <= length && text.Substring(index, 5) == "[url=")
        {
            int end = text.IndexOf(']', index + 4);
            if (end != -1) { index = end + 1; return true; }
        }
        if (index + 8 <= length && text[index + 7] == ']' && IsHexRun(text, index + 1, 6))
        {
            // The premultiply argument is ignored here; NGUI's version blends a pushed colour by
            // its alpha when premultiply is set.
            if (colors != null) { Color c = ParseColor24(text, index + 1); c.a = colors.size > 0 ? colors[colors.size - 1].a : 1f; colors.Add(c); }
            index += 8;
            return true;
        }
        if (index + 10 <= length && text[index + 9] == ']' && IsHexRun(text, index + 1, 8))
        {
            if (colors != null) colors.Add(ParseColor32(text, index + 1));
            index += 10;
            return true;
        }
        return false;
    }

    static bool IsHex(char c) { return (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F'); }
    static bool IsHexRun(string s, int from, int n) { for (int i = 0; i < n; ++i) if (!IsHex(s[from + i])) return false; return true; }

    public static string StripSymbols(string text)
    {
        if (text == null) return null;
        var sb = new StringBuilder(text.Length);
        for (int i = 0; i < text.Length; )
        {
            if (text[i] == '[' && ParseSymbol(text, ref i)) continue;
            sb.Append(text[i++]);
        }
        return sb.ToString();
    }
}
