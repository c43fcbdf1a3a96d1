/*
 * Computes MD5 digests as 32-character hex strings for Lua. EncodeText hashes the UTF-8 bytes of a
 * string and returns uppercase hex. EncodeFile hashes a file's contents and returns lowercase hex,
 * so the two outputs for equal bytes differ in letter case.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using XLua;

namespace ValviRia.Game
{
    [LuaCallCSharp(GenFlag.No)]
    public class MD5Utils
    {
        public static string EncodeText(string source)
        {
            MD5 md5 = MD5.Create();

            byte[] bs = md5.ComputeHash(Encoding.UTF8.GetBytes(source));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < bs.Length; i++)
            {
                sb.Append(bs[i].ToString("X2"));
            }
            return sb.ToString();
        }

        public static string EncodeFile(string filePath)
        {
            try
            {
                using FileStream file = new FileStream(filePath, System.IO.FileMode.Open, FileAccess.Read);
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                file.Close();

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // Any open or read error is rethrown as a plain Exception carrying only the
                // original message.
                throw new Exception("md5file() fail, error:" + ex.Message);
            }
        }
    }
}
