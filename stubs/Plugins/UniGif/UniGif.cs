// Stands in for the UniGif plugin (GIF decoding into textures): a small decoder of its own for the called member, reading GIF87a/GIF89a frames (LZW, local and global colour tables, interlacing, transparency, disposal and the NETSCAPE loop count).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class UniGif
{
    /// <summary>One decoded frame.</summary>
    public class GifTexture
    {
        /// <summary>
        /// Unlike UniGif, whose GifTexture also holds each frame's delay in seconds, this stub
        /// keeps only the texture and never reads the frame delay.
        /// </summary>
        public Texture2D m_texture2d;

        public GifTexture(Texture2D texture2d)
        {
            m_texture2d = texture2d;
        }
    }

    /// <summary>
    /// Decodes bytes and calls back with the frames (each a full-size texture), the loop count
    /// (0 loops forever) and the image size; data that is no readable GIF calls back with null.
    /// </summary>
    public static IEnumerator GetTextureListCoroutine(byte[] bytes, Action<List<GifTexture>, int, int, int> callback,
        FilterMode filterMode = FilterMode.Bilinear, TextureWrapMode wrapMode = TextureWrapMode.Clamp, bool debugLog = false)
    {
        List<GifTexture> frames = null;
        int loopCount = -1, width = 0, height = 0;
        try
        {
            frames = Decode(bytes, filterMode, wrapMode, out loopCount, out width, out height);
        }
        catch (Exception e)
        {
            if (debugLog) Debug.LogError("UniGif: " + e.Message);
            frames = null;
        }
        yield return null;
        if (callback != null) callback(frames, loopCount, width, height);
    }

    static List<GifTexture> Decode(byte[] data, FilterMode filterMode, TextureWrapMode wrapMode, out int loopCount, out int width, out int height)
    {
        loopCount = -1;
        if (data == null || data.Length < 13 || data[0] != 'G' || data[1] != 'I' || data[2] != 'F')
            throw new FormatException("not a GIF");
        width = data[6] | (data[7] << 8);
        height = data[8] | (data[9] << 8);
        int pos = 13;
        Color32[] globalTable = null;
        if ((data[10] & 0x80) != 0)
        {
            globalTable = ReadColorTable(data, ref pos, 2 << (data[10] & 7));
        }

        var frames = new List<GifTexture>();
        // The canvas is kept top row first, as the file stores it; textures take the bottom row first.
        var canvas = new Color32[width * height];
        int disposal = 0, transparentIndex = -1;

        while (pos < data.Length)
        {
            byte block = data[pos++];
            if (block == 0x3B) break;
            if (block == 0x21)
            {
                byte label = data[pos++];
                if (label == 0xF9 && data[pos] >= 4)
                {
                    byte packed = data[pos + 1];
                    disposal = (packed >> 2) & 7;
                    transparentIndex = (packed & 1) != 0 ? data[pos + 4] : -1;
                }
                else if (label == 0xFF && data[pos] == 11 && pos + 12 < data.Length
                    && System.Text.Encoding.ASCII.GetString(data, pos + 1, 8) == "NETSCAPE" && data[pos + 12] >= 3)
                {
                    loopCount = data[pos + 14] | (data[pos + 15] << 8);
                }
                SkipSubBlocks(data, ref pos);
            }
            else if (block == 0x2C)
            {
                int left = data[pos] | (data[pos + 1] << 8);
                int top = data[pos + 2] | (data[pos + 3] << 8);
                int w = data[pos + 4] | (data[pos + 5] << 8);
                int h = data[pos + 6] | (data[pos + 7] << 8);
                byte packed = data[pos + 8];
                pos += 9;
                Color32[] table = globalTable;
                if ((packed & 0x80) != 0) table = ReadColorTable(data, ref pos, 2 << (packed & 7));
                bool interlaced = (packed & 0x40) != 0;
                int minCodeSize = data[pos++];
                byte[] indices = DecodeLzw(ReadSubBlocks(data, ref pos), minCodeSize, w * h);

                Color32[] previous = disposal == 3 ? (Color32[])canvas.Clone() : null;
                int[] rows = RowOrder(h, interlaced);
                for (int i = 0; i < h; i++)
                {
                    int y = top + rows[i];
                    if (y >= height) continue;
                    for (int x = 0; x < w; x++)
                    {
                        int cx = left + x;
                        if (cx >= width) continue;
                        int index = indices[i * w + x];
                        if (index == transparentIndex || table == null || index >= table.Length) continue;
                        canvas[y * width + cx] = table[index];
                    }
                }
                frames.Add(new GifTexture(ToTexture(canvas, width, height, filterMode, wrapMode)));

                if (disposal == 2)
                {
                    for (int y = top; y < Math.Min(top + h, height); y++)
                        for (int x = left; x < Math.Min(left + w, width); x++)
                            canvas[y * width + x] = new Color32(0, 0, 0, 0);
                }
                else if (disposal == 3)
                {
                    canvas = previous;
                }
                disposal = 0;
                transparentIndex = -1;
            }
            else
            {
                throw new FormatException("unknown block " + block);
            }
        }
        if (frames.Count == 0) throw new FormatException("no frames");
        return frames;
    }

    static Color32[] ReadColorTable(byte[] data, ref int pos, int count)
    {
        var table = new Color32[count];
        for (int i = 0; i < count; i++, pos += 3)
            table[i] = new Color32(data[pos], data[pos + 1], data[pos + 2], 255);
        return table;
    }

    static void SkipSubBlocks(byte[] data, ref int pos)
    {
        while (pos < data.Length && data[pos] != 0) pos += data[pos] + 1;
        pos++;
    }

    static byte[] ReadSubBlocks(byte[] data, ref int pos)
    {
        var bytes = new List<byte>();
        while (pos < data.Length && data[pos] != 0)
        {
            int size = data[pos];
            for (int i = 1; i <= size && pos + i < data.Length; i++) bytes.Add(data[pos + i]);
            pos += size + 1;
        }
        pos++;
        return bytes.ToArray();
    }

    /// <summary>Variable-width LZW as GIF uses it: clear and end codes above the literal codes, widths up to 12 bits.</summary>
    static byte[] DecodeLzw(byte[] input, int minCodeSize, int pixelCount)
    {
        var output = new byte[pixelCount];
        int clear = 1 << minCodeSize, end = clear + 1;
        var prefix = new int[4096];
        var suffix = new byte[4096];
        var stack = new byte[4097];
        int codeSize = minCodeSize + 1, next = end + 1, old = -1;
        byte first = 0;
        int bits = 0, bitCount = 0, outPos = 0;

        for (int i = 0; i < input.Length && outPos < pixelCount;)
        {
            while (bitCount < codeSize && i < input.Length)
            {
                bits |= input[i++] << bitCount;
                bitCount += 8;
            }
            if (bitCount < codeSize) break;
            int code = bits & ((1 << codeSize) - 1);
            bits >>= codeSize;
            bitCount -= codeSize;

            if (code == clear)
            {
                codeSize = minCodeSize + 1;
                next = end + 1;
                old = -1;
                continue;
            }
            if (code == end) break;

            int top = 0, current = code;
            if (old == -1)
            {
                output[outPos++] = (byte)code;
                old = code;
                first = (byte)code;
                continue;
            }
            if (code >= next)
            {
                stack[top++] = first;
                current = old;
            }
            while (current > end)
            {
                stack[top++] = suffix[current];
                current = prefix[current];
            }
            first = (byte)current;
            stack[top++] = first;
            while (top > 0 && outPos < pixelCount) output[outPos++] = stack[--top];

            if (next < 4096)
            {
                prefix[next] = old;
                suffix[next] = first;
                next++;
                if (next == (1 << codeSize) && codeSize < 12) codeSize++;
            }
            old = code;
        }
        return output;
    }

    /// <summary>Which canvas row each stored row goes to: in order, or the four interlace passes.</summary>
    static int[] RowOrder(int h, bool interlaced)
    {
        var rows = new int[h];
        if (!interlaced)
        {
            for (int i = 0; i < h; i++) rows[i] = i;
            return rows;
        }
        int n = 0;
        int[] starts = { 0, 4, 2, 1 }, steps = { 8, 8, 4, 2 };
        for (int pass = 0; pass < 4; pass++)
            for (int y = starts[pass]; y < h; y += steps[pass]) rows[n++] = y;
        return rows;
    }

    static Texture2D ToTexture(Color32[] canvas, int width, int height, FilterMode filterMode, TextureWrapMode wrapMode)
    {
        var pixels = new Color32[canvas.Length];
        for (int y = 0; y < height; y++)
            Array.Copy(canvas, y * width, pixels, (height - 1 - y) * width, width);
        var texture = new Texture2D(width, height, TextureFormat.RGBA32, false);
        texture.filterMode = filterMode;
        texture.wrapMode = wrapMode;
        texture.SetPixels32(pixels);
        texture.Apply();
        return texture;
    }
}
