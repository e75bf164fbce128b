using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Com.Common
{
    /// <summary>
    /// 通用工具方法
    /// </summary>
    public static class CommonHelper
    {
        /// <summary>
        /// Loads the image (bmp, png or ico) at the bin folder + path as an Icon of its size; null,
        /// after logging, when it can't be loaded.
        /// </summary>
        public static Icon GetIcon(string path)
        {
            try
            {
                using (Bitmap bitmap = new Bitmap(GetFullPath(path)))
                {
                    return Icon.FromHandle(bitmap.GetHicon());
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Common.CommonHelper.GetIcon()，加载图片异常，" + path + "，" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The bin folder + path; a leading \ or / of the path is dropped, as the base directory may
        /// or may not end with a separator.
        /// </summary>
        public static string GetFullPath(string path)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.TrimStart('\\', '/'));
        }

        /// <summary>
        /// 深拷贝[Serializable]对象
        /// </summary>
        public static T Clone<T>(T obj)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, obj);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }
    }
}
