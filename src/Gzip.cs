/*
 * Compresses a file into a .gz file beside it, and decompresses a .gz file back to its name
 * without the extension, logging each action to the console.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace prirofen
{
    public static class Gzip
    {
        public static void Compress(FileInfo fi)
        {
            using (FileStream inFile = fi.OpenRead())
            {
                // Prevent compressing hidden and already compressed files.
                if (!((File.GetAttributes(fi.FullName) & FileAttributes.Hidden) == FileAttributes.Hidden)
                    & fi.Extension != ".gz")
                {
                    // Replaces the last four characters of the full name, e.g. "data.txt" becomes
                    // "data.gz". An existing file of that name is overwritten.
                    using (FileStream outFile = File.Create(fi.FullName.Remove(fi.FullName.Length - 4) + ".gz"))
                    {
                        // leaveOpen is true so that outFile survives the disposal of the gzip
                        // stream and its length can still be read.
                        using (GZipStream compressionStream = new GZipStream(outFile, CompressionMode.Compress, true))
                        {
                            inFile.CopyTo(compressionStream);
                        }

                        // Read once the gzip stream is disposed, so all compressed bytes are counted.
                        Console.WriteLine("Compressed {0} from {1} to {2} bytes.",
                            fi.Name, fi.Length.ToString(), outFile.Length.ToString());
                    }
                }
            }
        }

        public static string Decompress(FileInfo fileToDecompress)
        {
            using (FileStream originalFileStream = fileToDecompress.OpenRead())
            {
                string currentFileName = fileToDecompress.FullName;
                // Strips only the last extension, e.g. "data.txt.gz" becomes "data.txt", and
                // overwrites any file already there. The new path is returned to the caller.
                string newFileName = currentFileName.Remove(currentFileName.Length - fileToDecompress.Extension.Length);

                using (FileStream decompressedFileStream = File.Create(newFileName))
                {
                    using (GZipStream decompressionStream = new GZipStream(originalFileStream, CompressionMode.Decompress))
                    {
                        decompressionStream.CopyTo(decompressedFileStream);
                        Console.WriteLine("Decompressed: {0}", fileToDecompress.Name);
                    }
                }
                return newFileName;
            }
        }
    }
}
