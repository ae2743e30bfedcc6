/*
 * Packs named binary parts into one file and reads them back, and also offers small static file
 * helpers. SteinFilePackage keeps its parts in a dictionary keyed by relative path or URI string.
 * WritePackage writes the part count, then each part's key, byte length and bytes, and passes the
 * whole result through NoCompressionPacker. ReadPackage undoes that pass and rebuilds the parts
 * through CreatePart. Each SteinPackagePart holds its bytes in a MemoryStream, and disposing the
 * package disposes every part.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// 文件管理器
/// </summary>
public class SteinFilePackage : IDisposable
{
	protected Uri _absUri;

	protected Dictionary<string, SteinPackagePart> partsDic = new Dictionary<string, SteinPackagePart>();
	//-------------------------------------------------------------
	public SteinFilePackage()
	{
	}

	public Uri absUri
	{
		get { return _absUri; }
	}

	//--------------------------------------------------------------
	/// <summary>
	/// 打开一个文件包
	/// </summary>
	/// <param name="path">文件的完整文件包含路径</param>
	public void Open(string path)
	{
		using (FileStream file = new FileStream(path, FileMode.Open))
		{
			ReadPackage(file);
		}
	}

	public SteinPackagePart GetPart(string uri)
	{
        Debug.Log("GetPart[" + uri + "]");
        // A key that was never added throws KeyNotFoundException.
        return partsDic[uri];
	}

	public void SetRootUri(string path)
	{
		_absUri = new Uri(path);
	}

	public SteinPackagePart CreatePart(Uri partUri)
	{
		var part = new SteinPackagePart(partUri.ToString());
		// Dictionary.Add throws on a duplicate key, so creating a part twice, or reading a package
		// whose name is repeated or already present, fails.
		partsDic.Add(partUri.ToString(), part);
		return part;
	}

	public SteinPackagePart CreatePart(string relativePath)
	{
		var part = new SteinPackagePart(relativePath);
		partsDic.Add(relativePath, part);
		return part;
	}

	public void WritePackage(string filePath)
	{
		using (FileStream file = new FileStream(filePath, FileMode.Create))
		{
			StreamIOBuffer outputByteBuffer = new StreamIOBuffer();
			outputByteBuffer.InitAsSendMessage();
			//写出parts的个数
			outputByteBuffer.writeInt(partsDic.Count);
            Debug.Log("WritePackage parts num [" + partsDic.Count + "]");
			//写出parts
			foreach (KeyValuePair<string, SteinPackagePart> kvPair in partsDic)
			{
				outputByteBuffer.writeUTF(kvPair.Key);
				// Every part needs a stream, from GetStream or SetData, before it is written.
				var buffer = kvPair.Value.stream.ToArray();
				outputByteBuffer.writeInt(buffer.Length);
				outputByteBuffer.WriteBuffer(buffer);
			}

			// Rewinds so the packer reads the buffer from its first byte instead of from the end
			// left by the writes.
			outputByteBuffer.InternalStream.Position = 0;
			NoCompressionPacker.Compress(outputByteBuffer.InternalStream, file);

		    Debug.Log("Compressed[" + outputByteBuffer.InternalStream.Length + "][" + file.Length + "]");

			file.Close();
			outputByteBuffer.Dispose();
		}
	}

	public void ReadPackage(Stream fileStream)
	{
		using (MemoryStream targetStream = new MemoryStream())
		{
			NoCompressionPacker.Decompress(fileStream, targetStream);
		    Debug.Log("ReadPackage [" + fileStream.Length + "][" + targetStream.Length + "]");

			using (StreamIOBuffer inputByteBuffer = new StreamIOBuffer())
			{
				inputByteBuffer.SetData(targetStream);

				int partsNum = inputByteBuffer.readInt();
                Debug.Log("parts num[" + partsNum + "]");
				// Bounds the count by the bytes left, so a corrupt header such as 500 parts with
				// 100 bytes remaining is rejected before looping.
				if (partsNum > RemainingLength(inputByteBuffer))
				{
					throw new InvalidDataException("Invalid package part count [" + partsNum + "]");
				}

				for (int i = 0; i < partsNum; i++)
				{
					string partRelativeUri = inputByteBuffer.readUTF();
					int partBufferSize = inputByteBuffer.readInt();
					// Rejects negative sizes and sizes past the remaining data before the array is
					// allocated.
					if (partBufferSize < 0 || partBufferSize > RemainingLength(inputByteBuffer))
					{
						throw new InvalidDataException("Invalid package part size [" + partBufferSize + "]");
					}

					byte[] partBuffer = new byte[partBufferSize];
					inputByteBuffer.ReadBuffer(partBuffer);

					var part = CreatePart(partRelativeUri);
					part.SetData(partBuffer);
				}
				inputByteBuffer.Dispose();
			}
		}
	}

	private static long RemainingLength(StreamIOBuffer buffer)
	{
		Stream stream = buffer.InternalStream;
		return stream.Length - stream.Position;
	}

	public void Dispose()
	{
		// The null check makes a second Dispose do nothing; after Dispose, lookups and creation
		// have no dictionary to use.
		if (partsDic != null)
		{
			foreach (SteinPackagePart part in partsDic.Values)
			{
				part.Dispose();
			}
			partsDic.Clear();
			partsDic = null;
		}
	}
}

public class SteinPackagePart : IDisposable
{
	public string ralitiveUri;
	public string relativePath;

	public MemoryStream stream;

	public SteinPackagePart(string uri)
	{
		ralitiveUri = uri;
	}

	public Stream GetStream()
	{
		// Created on first request; parts loaded by ReadPackage already have a stream from
		// SetData.
		if (stream == null)
		{
			stream = new MemoryStream();
		}
		return stream;
	}

	public byte[] GetBuffer()
	{
		// ToArray copies all content whatever the position; the rewind leaves the stream ready for
		// later reads from the start.
		stream.Position = 0;
	    return stream.ToArray();
    }

	public void SetData(byte[] buffer)
	{
		// The stream wraps the given array instead of copying it, and it cannot grow past that
		// array's length.
		stream = new MemoryStream(buffer);
	}

	public void Close()
	{
		stream.Close();
	}

	public void Dispose()
	{
		if (stream != null)
		{
			stream.Dispose();
			stream.Close();
			stream = null;
		}
	}
}

public class SteinFileUtils
{
	public SteinFileUtils()
	{
	}

	public static bool EnsurePath(string path)
	{
		if (Directory.Exists(path))
		{
			return true;
		}
		// An empty path returns false and nothing is created; otherwise CreateDirectory also
		// creates any missing parent folders.
		if (path == string.Empty)
		{
			return false;
		}
		Directory.CreateDirectory(path);
		return true;
	}

	public static string[] GetFiles(string path, string searchPatten = "*.*")
	{
		return Directory.GetFiles(path, searchPatten, SearchOption.AllDirectories);
	}

	public static DirectoryInfo[] GetDirectories(string directory)
	{
		if (!Directory.Exists(directory))
		{
		    // Callers must handle the null returned for a missing folder; otherwise only direct
		    // subfolders are listed.
		    Debug.LogError("Directory does not exist (" + directory + ")");
            return null;
		}

		DirectoryInfo directoryInfo = new DirectoryInfo(directory);
		return directoryInfo.GetDirectories();
	}

	public static bool PathExists(string path)
	{
		return Directory.Exists(path);
	}

	public static void WriteStringToFile(string filePath, string content)
	{
		using (var fs = new FileStream(filePath, FileMode.Create))
		{
			using (var sw = new StreamWriter(fs))
			{
				sw.Write(content);
				sw.Close();
			}
			fs.Close();
		}
	}

	public static string ReadStringFromFile(string filePath)
	{
		string readContents = null;
		// OpenOrCreate means a missing file is created empty, and an empty string is returned.
		using (FileStream streamReadResult = new FileStream(filePath, FileMode.OpenOrCreate))
		{
			using (var srReadFile = new StreamReader(streamReadResult))
			{
				readContents = srReadFile.ReadToEnd();
				srReadFile.Close();
			}
			streamReadResult.Close();
		}
		return readContents;
	}

	public static void CopyStream(Stream source, Stream target)
	{
		byte[] bufferByte = new byte[1024];
		int length = 0;
		int totalLength = 0;
		// Copies in 1024-byte chunks from the source's current position until Read returns 0;
		// neither stream is rewound.
		while ((length = source.Read(bufferByte, 0, 1024)) > 0)
		{
			target.Write(bufferByte, 0, length);
			totalLength += length;
		}
		bufferByte = null;
	}
}
