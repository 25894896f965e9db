/*
 * Creates a folder when it does not exist yet and does nothing when it does.
 */
using System.IO;

namespace RecFileIO.FileIO
{
    /// <summary>
    /// フォルダ操作
    /// </summary>
    public static class DirectoryUtils
    {
        /// <summary>フォルダが無ければ作成する</summary>
        public static void DirCreate(string path)
        {
            if (!Directory.Exists(path))
            {
                // CreateDirectory also creates any missing parent folders along the path.
                Directory.CreateDirectory(path);
            }
        }
    }
}
