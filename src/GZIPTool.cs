/*
 * Wraps SharpZipLib GZip streams to compress and decompress whole byte arrays in memory.
 */
using System;
using System.IO;

using ICSharpCode.SharpZipLib.GZip;
using UnityEngine;


public class GZIPTool
{
    /// <summary>
    /// 压缩字节数据
    /// </summary>
    /// <param name="binary">压缩的数据</param>
    public static byte[] Compress(byte[] binary)
    {
        byte[] comBytes = null;
        using (MemoryStream ms = new MemoryStream())
        {
            using (GZipOutputStream outStream = new GZipOutputStream(ms))
            {
                outStream.Write(binary, 0, binary.Length);
                // Closing finishes the GZip stream and writes its trailer into ms, which is why
                // ToArray is read only after Close.
                outStream.Close();
                comBytes = ms.ToArray();
            }
        }
        return comBytes;
    }

    /// <summary>
    /// 解压缩字节数据
    /// </summary>
    public static byte[] DeCompress(byte[] bytes)
    {
        byte[] bytArray = null;
        // The input stream is created outside the try, so failures there reach the caller instead
        // of being logged.
        using (GZipInputStream inStream = new GZipInputStream(new MemoryStream(bytes)))
        {
            using (MemoryStream stream = new MemoryStream())
            {
                try
                {
                    int size = 0;
                    byte[] writeData = new byte[4096];
                    // Copies the decompressed output in 4096-byte chunks until Read returns 0 at
                    // end of stream.
                    while ((size = inStream.Read(writeData, 0, writeData.Length)) != 0)
                    {
                        stream.Write(writeData, 0, size);
                    }

                    bytArray = stream.ToArray();
                }
                catch (Exception e)
                {
                    // On a read error the error is logged and null is returned, never partial
                    // data.
                    Debug.LogError(e);
                }

            }
        }
        return bytArray;
    }
}
