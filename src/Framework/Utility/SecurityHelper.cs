/*
 * Produces MD5 digests as 32-character hex strings from text, files, streams or byte arrays. Text
 * hashing formats each byte itself in lowercase. The file, stream and byte overloads pass their
 * digest through GetMD5String, which yields uppercase, so comparisons between results from the two
 * paths must ignore case. The path overload opens the file and delegates to the stream overload.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;


namespace Framework.Utility
{
    /// <summary>
    /// MD5
    /// </summary>
   public class SecurityHelper
    {

       #region MD5 32位加密

       /// <summary>
       /// 32位MD5加密
       /// </summary>
       /// <param name="text"></param>
       /// <returns></returns>
       public static string GetStringMD5(string text)
       {
           MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
           // The text is encoded with Encoding.Default, so the same string can give a different
           // digest on a system whose default encoding differs.
           byte[] hash_byte = md5.ComputeHash(System.Text.Encoding.Default.GetBytes(text));
           System.Text.StringBuilder sb = new System.Text.StringBuilder();
           for (int i = 0; i < hash_byte.Length; ++i)
           {
               // x2 writes each of the 16 bytes as two lowercase hex digits, e.g. 10 becomes "0a",
               // giving 32 characters.
               sb.AppendFormat("{0:x2}", hash_byte[i]);
           }

           return sb.ToString();
       }

       #endregion

       #region MD5 文件

       /// <summary>
       /// 文件MD5
       /// </summary>
       /// <param name="path">文件</param>
       /// <returns></returns>
       public static string GetMD5(string path)
       {
           try
           {
               using (Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
               {
                   return GetMD5(stream);
               }
           }
           catch (System.Exception)
           {
               // Any failure, such as a missing file or denied access, is reported only as null.
               return null;
           }

       }



        /// <summary>
       /// 文件md5
       /// </summary>
       /// <param name="s">文件流</param>
       /// <returns></returns>
       public static string GetMD5(Stream s)
       {
           byte[] hash_byte;

           using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
           {
               // Hashes from the stream's current position to its end; the stream stays open for
               // the caller to dispose.
               hash_byte = md5.ComputeHash(s);
           }
            
           return GetMD5String(hash_byte);

       }

       public static string GetMD5(byte[] buffer)
       {

            byte[] hash_byte;

           using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
           {
               hash_byte = md5.ComputeHash(buffer);
           }
         
           return GetMD5String(hash_byte);

       }

       public static string GetMD5(byte[] buffer, int offset, int count)
       {

           byte[] hash_byte;

           using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
           {
               // Only count bytes starting at offset are hashed; a range outside the buffer
               // throws.
               hash_byte = md5.ComputeHash(buffer, offset, count);
           }
         
           return GetMD5String(hash_byte);

       }


       /// <summary>
       /// md5
       /// </summary>
       /// <param name="hash_byte"></param>
       /// <returns></returns>
       private static string GetMD5String(byte[] hash_byte)
       {
	        // BitConverter gives uppercase pairs joined by dashes, e.g. "0A-1B-..."; removing the
	        // dashes leaves 32 uppercase characters.
	        string resule = BitConverter.ToString(hash_byte);
	        resule = resule.Replace("-", "");
	        return resule;
       }
       #endregion

    }
}
