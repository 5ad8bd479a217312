/*
 * Extracts every part of a ZIP package into a new folder next to the archive, and the first
 * command-line argument gives the folder's name. Main rebuilds the archive path from the other
 * arguments and passes both values to ExtractZipPackage. That method opens the package read-only,
 * deletes and recreates the target folder, and writes each part to a file through CopyStream.
 * Errors from either method are shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Packaging;
namespace ExtractZip
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                if (args.Length > 1)
                {
                    // The arguments after the first are joined with single spaces, so an unquoted
                    // path with spaces still works: "fff C:\My Files\a.zip" gives "C:\My
                    // Files\a.zip".
                    string name = args[0];
                    string ZipFile = args[1];
                    for (int i = 2; i < args.Length; i++)
                    {
                        ZipFile = ZipFile + " " + args[i];
                    }
                    var p = new Program();
                    p.ExtractZipPackage(ZipFile, name);
                }
                else
                {
                    var p = new Program();
                    p.ExtractZipPackage(@"E:\User\代码库\04_Desktop .NET\Desktop\fff.zip", "fff");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        void ExtractZipPackage(string zipPath, string name)
        {
            try
            {
                using (Package package = Package.Open(zipPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    System.Console.WriteLine("Opened");

                    // Only the directory portion of this trimmed path is kept later, so cutting at
                    // the last dot just removes the extension before separators are normalised.
                    int index = zipPath.LastIndexOf(".");
                    string filepath = zipPath;
                    if (index > 0)
                    {
                        filepath = zipPath.Substring(0, index);
                    }
                    string newFilePath = filepath.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);

                    index = newFilePath.LastIndexOf(Path.DirectorySeparatorChar);
                    // With "C:\a\fff.zip" and name "x", this gives "C:\a\x". If there is no
                    // separator, the index is -1 and the result is the bare name, which is
                    // relative to the current directory.
                    newFilePath = newFilePath.Substring(0, index + 1) + name;
                    // Delete failures are passed to the outer handler; the loop only repeats while
                    // the folder still shows as present.
                    while (Directory.Exists(newFilePath))
                    {
                        try
                        {
                            Directory.Delete(newFilePath, true);
                        }
                        catch
                        {
                            throw;
                        }

                    }
                    Directory.CreateDirectory(newFilePath);
                    foreach (PackagePart part in package.GetParts())
                    {

                        var uri = part.Uri;
                        // Part URIs start with "/", so this appends directly, e.g. "C:\a\fff" +
                        // "/x/y.txt"; all escapes are decoded back to the original file
                        // name.
                        string filetargetpath = Uri.UnescapeDataString(uri.ToString());
                        filetargetpath = newFilePath + filetargetpath;
                        // Either kind of separator can be last, because part URIs use "/" and the
                        // base path uses "\". The larger index marks where the file name starts,
                        // so nested directories are created first.
                        index = filetargetpath.LastIndexOf(Path.DirectorySeparatorChar);
                        var altIndex = filetargetpath.LastIndexOf(Path.AltDirectorySeparatorChar);
                        index = index > altIndex ? index : altIndex;
                        string directory = filetargetpath.Substring(0, index);
                        if (!Directory.Exists(directory))
                        {
                            Directory.CreateDirectory(directory);
                        }
                        using (var targetStream = File.Create(filetargetpath))
                        {

                            CopyStream(part.GetStream(), targetStream);
                        }


                    }


                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Copies in 4096-byte chunks until Read returns zero. The source stream is not disposed
        /// here.
        /// </summary>
        private static void CopyStream(Stream source, Stream target)
        {
            const int bufSize = 0x1000;
            byte[] buf = new byte[bufSize];
            int bytesRead = 0;
            while ((bytesRead = source.Read(buf, 0, bufSize)) > 0)
                target.Write(buf, 0, bytesRead);
        }
    }
}
