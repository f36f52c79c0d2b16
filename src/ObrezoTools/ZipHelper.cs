/*
 * Writes a set of files into one zip archive as flat entries named by file name only, and extracts
 * an archive into a folder through SharpZipLib's FastZip.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Obrezo.ObrezoTools
{
    /// <summary>
    /// 压缩与解压缩（poc 文件、DocFiles.zip）
    /// </summary>
    public static class ZipHelper
    {
        /// <summary>
        /// 把文件压缩到一个 zip 文件中（只保留文件名，不含目录）
        /// </summary>
        /// <param name="files">要压缩的文件</param>
        /// <param name="zipPath">压缩文件路径</param>
        /// <param name="level">压缩级别 0-9</param>
        public static void ZipFile(string[] files, string zipPath, int level)
        {
            // Disposing the ZipOutputStream finishes the archive and also closes the file stream
            // it wraps.
            using (var zipStream = new ZipOutputStream(File.Create(zipPath)))
            {
                // Level 0 stores entries uncompressed and 9 compresses most.
                zipStream.SetLevel(level);
                foreach (string file in files)
                {
                    // Each entry keeps only the file name and the source's last write time, so
                    // extraction puts every file directly in the target folder.
                    var entry = new ZipEntry(Path.GetFileName(file)) { DateTime = File.GetLastWriteTime(file) };
                    zipStream.PutNextEntry(entry);
                    using (var fs = File.OpenRead(file))
                    {
                        fs.CopyTo(zipStream);
                    }
                    zipStream.CloseEntry();
                }
            }
        }

        /// <summary>
        /// 解压缩 zip 文件到指定目录
        /// </summary>
        /// <param name="zipPath">压缩文件路径</param>
        /// <param name="folder">解压目录</param>
        public static void UnZip(string zipPath, string folder)
        {
            new FastZip().ExtractZip(zipPath, folder, null);
        }
    }
}
