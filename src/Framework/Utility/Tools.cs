/*
 * Saves objects to files and restores them from files or byte arrays with BinaryFormatter, and
 * builds directory trees one segment at a time. The three serialization methods catch only
 * SerializationException, write it to the trace output and carry on. A failed read therefore
 * returns default(T), and a failed write does not inform the caller. I/O errors and a failing cast
 * still propagate.
 */
using System;
using System.Web;
using System.Diagnostics;

// Binary

using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace Framework.Utility
{
    #region 公用类

    /// <summary>
    /// 公用类
    /// </summary>
    public class Tools
    {

        #region 序列化与反序列化

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="obj">需要序列化的对象</param>
        /// <param name="filename">文件路径</param>
        public static void BinarySerializer<T>(T obj, string filename) 
        {
            // FileMode.Create replaces any existing file, so its previous contents are gone even
            // if serialization then fails.
            using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                try
                {
                    formatter.Serialize(fs, obj);
                }
                catch (System.Runtime.Serialization.SerializationException e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }
            }
        }


        public static T BinaryDeserialize2<T>(byte[] bytes)
        {
            T obj = default(T);
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                BinaryFormatter formatter = new BinaryFormatter();

                try
                {
                    // A payload of the wrong type throws InvalidCastException here, which is not
                    // caught.
                    obj = (T)formatter.Deserialize(stream);
                }
                catch (System.Runtime.Serialization.SerializationException e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }
            }
            return obj;
        }
        /// <summary>
        /// 反序列化二进制为对象
        /// </summary>
        /// <param name="filename">文件路径</param>
        /// <returns>对象类型</returns>
        public static T BinaryDeserialize<T>(string filename)
        {
            // A missing file is treated like an unreadable one and yields default(T), e.g. null
            // for reference types.
            if (!System.IO.File.Exists(filename))
                return default(T);
            T t = default(T);
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {

                


                BinaryFormatter formatter = new BinaryFormatter();
                try
                {
                    t = (T)formatter.Deserialize(fs);
                 
                }
                catch (System.Runtime.Serialization.SerializationException e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }
            }
            return t;
        }
        #endregion
        /// <summary>
        /// 创建文件夹
        /// </summary>
        /// <param name="path"></param>
        public static void CreateDir(string path)
        {

            // Only a backslash separates segments; a path written with forward slashes stays a
            // single segment.
            string[] p = path.Split(char.Parse("\\"));

            string paths = "";
            // 组件路径
            if (!System.IO.Directory.Exists(path))
            {
                foreach (string pathpart in p)
                {
                    // Prefixes grow cumulatively: for "C:\a\b" the checks run on "C:\", "C:\a\"
                    // and "C:\a\b\", creating each one that is absent.
                    paths = paths + pathpart + "\\";


                    if (!System.IO.Directory.Exists(paths))
                    {

                        System.IO.Directory.CreateDirectory(paths);
                    }
                }

            }

        }

    }
    #endregion
}
