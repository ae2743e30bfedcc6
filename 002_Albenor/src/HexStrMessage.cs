using System;
using System.Text;

/// <summary>
/// A CustomBufMessage kept as text: ToHexString gives the written bytes as hex digits, and
/// SetBuffer(string) takes such text back to be read.
/// </summary>
public class HexStrMessage : CustomBufMessage
{
    public string ToHexString()
    {
        StringBuilder sb = new StringBuilder(BuffIndex * 2);
        byte[] buffer = Buffer;
        for (int i = 0; i < BuffIndex; i++)
        {
            sb.Append(buffer[i].ToString("x2"));
        }
        return sb.ToString();
    }

    public void SetBuffer(string hex)
    {
        byte[] data = new byte[hex.Length / 2];
        for (int i = 0; i < data.Length; i++)
        {
            data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
        }
        SetBuffer(data);
    }
}
