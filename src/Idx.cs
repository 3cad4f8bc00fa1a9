/*
 * Manages the cache of downloaded index files. Each corpus gets a folder named after it plus a
 * fixed suffix, two levels above the working directory. Callers can get or create a corpus's
 * folder, total the cache size, or clear every such folder together with the temp directory's
 * files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace prirofen
{
    class Idx
    {
        public const string GZSuffix = "_idx.txt.gz";
        public const string Suffix = "_idx.txt";
        public const string DownloadDirSuffix = " Downloaded index files/";
        public const string DocLengthDirSuffix = " Document Lengths/";
        const string RelativePath = @"../../";

        public static string GetCurrentDownloadDir(string indexCorpus)
        {
            // E.g. "Sample" gives "../../Sample Downloaded index files/", and the folder is
            // created on first request.
            var result = RelativePath + indexCorpus + DownloadDirSuffix;
            if (!Directory.Exists(result))
                Directory.CreateDirectory(result);

            return result;
        }

        private static string[] GetAllDownloadDirs()
        {
            // We need to remove the trailing slash from DownloadDirSuffix
            string[] dirs = Directory.GetDirectories(RelativePath);
            // Directory names come back without a trailing slash, so EndsWith must compare against
            // the trimmed suffix.
            var suffix = DownloadDirSuffix.TrimEnd(new char[] { '/' });
            return dirs.Where(x => x.EndsWith(suffix)).ToArray();
        }

        public static void DeleteAllDownloadDirs()
        {
            foreach (var dir in GetAllDownloadDirs())
            {
                Directory.Delete(dir, recursive: true);
            }

            // delete the files in the temp directory too. Download can re-create the directory.
            var allTempFiles = Directory.GetFiles(Globals.GetTempDir());
            foreach (var tempFile in allTempFiles)
            {
                File.Delete(tempFile);
            }
        }

        private static List<string> GetDownloadedIndexFilenames()
        {
            List<string> result = new List<string>();
            string[] allDirs = GetAllDownloadDirs();
            foreach (string dir in allDirs)
            {
                string[] dirFiles = Directory.GetFiles(dir);
                result.AddRange(dirFiles);
            }
            return result;
        }

        public static ulong GetCachedFilesSizeInMB()
        {
            var files = GetDownloadedIndexFilenames();
            ulong sum = 0;
            foreach (var file in files)
            {
                sum += (ulong)new FileInfo(file).Length;
            }
            // Uses decimal megabytes with integer division, e.g. 2,500,000 bytes gives 2.
            return sum / 1000000;
        }

    }
}
