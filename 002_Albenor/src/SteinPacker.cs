/*
 * Two packers with matching static Compress and Decompress methods. NoCompressionPacker passes
 * bytes through unchanged, while SteinGZip gzips the whole input in memory and writes it out in
 * 1024-byte chunks. The gzip methods hold the entire input in arrays, so the data size is bounded
 * by memory. SteinGZip.Decompress sizes its output by decompressing once just to count bytes, then
 * decompresses again into the buffer.
 */
using UnityEngine;
using System.IO;
using System.IO.Compression;

public class NoCompressionPacker
{

    public static void Compress(System.IO.Stream inStream, System.IO.Stream outStream)
    {
        byte[] buffer = new byte[inStream.Length];
        inStream.Read(buffer, 0, buffer.Length);
        outStream.Write(buffer, 0, buffer.Length);
        buffer = null;
    }

    public static void Decompress(System.IO.Stream inStream, System.IO.Stream outStream)
    {
        SteinFileUtils.CopyStream(inStream, outStream);
        // Rewinding lets the caller read the copied data from the start, which needs a seekable
        // outStream.
        outStream.Position = 0;
    }

}


public class SteinGZip
{

    public static void Compress(System.IO.Stream inStream, System.IO.Stream outStream)
    {
        MemoryStream ms = new MemoryStream();

        byte[] buffer = new byte[inStream.Length];
        inStream.Read(buffer, 0, buffer.Length);



        // leaveOpen is true so that closing the GZipStream, which flushes the gzip footer, leaves
        // ms readable at its final length.
        GZipStream gzStreamComp = new GZipStream(ms, CompressionMode.Compress, true);
        gzStreamComp.Write(buffer, 0, buffer.Length);
        gzStreamComp.Close();
        ms.Position = 0;

        byte[] compressedBuffer = new byte[ms.Length];
        ms.Read(compressedBuffer, 0, compressedBuffer.Length);



        // For 2500 compressed bytes the loop writes 1024 bytes at offset 0 and 1024 at offset
        // 1024, then stops at i = 2048, and the final write sends 452. Exactly 1024 bytes skip the
        // loop entirely.
        int unitLen = 1024;
        int i = 0;
        for (; i < compressedBuffer.Length - unitLen; i += unitLen)
        {
            outStream.Write(compressedBuffer, i, unitLen);
        }
        outStream.Write(compressedBuffer, i, compressedBuffer.Length - i);
        Debug.Log("compressedBuffer [" + compressedBuffer.Length + "][" + compressedBuffer[0] + "][" + compressedBuffer[1] + "][" + compressedBuffer[compressedBuffer.Length - 2] + "][" + compressedBuffer[compressedBuffer.Length - 1] + "]");
    }

    public static void Decompress(System.IO.Stream inStream, System.IO.Stream outStream)
    {

        byte[] buffer = new byte[inStream.Length];
        int unitLen = 1024;
        int readed = 0;
        // Reads the input in 1024-byte steps and then the remainder, so 2500 bytes take two full
        // reads plus one read of 452.
        while (readed + unitLen <= inStream.Length)
        {
            int curreaded = inStream.Read(buffer, readed, unitLen);
            readed += curreaded;
        }
        inStream.Read(buffer, readed, (int)inStream.Length - readed);


        Debug.Log("compressedBuffer [" + buffer.Length + "][" + buffer[0] + "][" + buffer[1] + "][" + buffer[buffer.Length - 2] + "][" + buffer[buffer.Length - 1] + "]");
        Debug.Log("Decompress [" + buffer.Length + "][" + inStream.Length + "]");
        MemoryStream streamInput = new MemoryStream(buffer);
        // This first GZipStream is drained only to count the decompressed bytes. A GZipStream
        // cannot rewind, so streamInput is reset and a fresh one fills the sized buffer.
        GZipStream streamTest = new GZipStream(streamInput, CompressionMode.Decompress);

        streamInput.Position = 0;
        byte[] decompressedBuffer = new byte[ReadAllBytesFromStream(streamTest)];
        Debug.Log("Decompress [" + decompressedBuffer.Length + "]");
        streamInput.Position = 0;
        streamTest = new GZipStream(streamInput, CompressionMode.Decompress);
        // One Read may return fewer bytes than requested, so reading repeats until the buffer is full.
        int total = 0;
        while (total < decompressedBuffer.Length)
        {
            int n = streamTest.Read(decompressedBuffer, total, decompressedBuffer.Length - total);
            if (n == 0) break;
            total += n;
        }

        outStream.Write(decompressedBuffer, 0, decompressedBuffer.Length);


    }


    /// <summary>
    /// Returns only the number of bytes read until the stream ends. The data is discarded in
    /// 100-byte reads and the stream is left consumed.
    /// </summary>
    public static int ReadAllBytesFromStream(Stream stream)
    {
        // Use this method is used to read all bytes from a stream.
        byte[] buffer = new byte[100];
        int offset = 0;

        while (true)
        {
            int bytesRead = stream.Read(buffer, 0,100);
            if (bytesRead == 0)
            {
                break;
            }
            else
            {
                offset += bytesRead;
            }
        }

        return offset;
    }

}
