/*
 * A lazily created singleton that hands out one BinaryWriter or BinaryReader at a time over a
 * single file stream kept in a field. GetWriter and GetReader first close any stream still open,
 * then open the new file. As a result, a writer or reader obtained earlier stops working as soon
 * as either method is called again. Callers use the returned object directly, and the helper keeps
 * the stream open between calls.
 */
using UnityEngine;
using System.IO;


/// <summary>
/// 读取二进制文件类
/// </summary>
public class BinaryFileHelper {
    private System.IO.FileStream currentFileStream = null;
    private BinaryWriter writer = null;
    private BinaryReader reader = null;
    private static BinaryFileHelper _instance = null;

    private BinaryFileHelper() { }

    public static BinaryFileHelper GetInstance() {
        if (_instance == null)
        {
            _instance = new BinaryFileHelper();
        }
        return _instance;
    }

    private void BeginWrite(string fileName)
    {
        if (currentFileStream != null)
        {
            EndFileAcess();
        }
        // Create truncates an existing file, so no bytes of the old contents remain.
        currentFileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
        writer = new BinaryWriter(currentFileStream);

    }
    /// <summary>
    /// 获取文件的书写器 
    /// </summary>
    public BinaryWriter GetWriter(string fileName)
    {
        BeginWrite(fileName);
        return writer;
    }
    private void EndWrite(){
        writer.Close();
        writer = null;
        EndFileAcess();
    }

    private void EndFileAcess() {
        currentFileStream.Dispose();
        currentFileStream.Close();
        currentFileStream = null;
    }
    private void BeginRead(string fileName)
    {
        if (currentFileStream != null)
        {
            EndFileAcess();
        }
        // FileMode.Open needs the file to exist, otherwise the constructor throws
        // FileNotFoundException.
        currentFileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
        reader = new BinaryReader(currentFileStream);
    }
    /// <summary>
    /// 获取文件读取器
    /// </summary>
    public BinaryReader GetReader(string fileName)
    {
        BeginRead(fileName);
        return reader;
    }
    private void EndRead(){
        reader.Close();
        reader = null;
        EndFileAcess();
    }
}
