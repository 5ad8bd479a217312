using System;
using System.IO;
using System.IO.Compression;
using System.IO.Packaging;

namespace compress
{
    class Program
    {

        private DirectoryInfo m_rootDir;
        private Package m_package;

        static void Main(string[] args)
        {
            if (args.Length > 1)
            {
                string name = args[0];
                string rootPath = args[1];

                // Arguments after the first are rejoined with single spaces, so a folder path
                // split by the shell at spaces is rebuilt; runs of several spaces collapse to one.
                for (int i = 2; i < args.Length; i++)
                    rootPath = rootPath + " " + args[i];
                Program p = new Program();
                p.Package(rootPath, name);

            }
        }

        private void Package(string rootPath, string name)
        {
            if (Directory.Exists(rootPath))
            {
                string target = rootPath.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar).TrimEnd(Path.DirectorySeparatorChar);
                int index = target.LastIndexOf(Path.DirectorySeparatorChar);
                // The package goes in the parent of the folder: for "C:\data\pics" and "out.zip"
                // the target is "C:\data\out.zip". A trailing separator is dropped first, so
                // "C:\data\pics\" gives the same target.
                target = target.Substring(0, index + 1) + name;
                m_rootDir = new DirectoryInfo(rootPath);
                // FileMode.Create replaces an existing package; disposing the package flushes
                // every part to disk.
                using (m_package = System.IO.Packaging.Package.Open(target, FileMode.Create))
                {
                    GetSubfiles(m_rootDir);
                }
            }

        }

        private void GetSubfiles(DirectoryInfo rootDir)
        {
            FileInfo[] names = rootDir.GetFiles();
            foreach (FileInfo f in names)
            {
                string relativeDir = RelativeDirectory(f.FullName);
                Uri uri = PackUriHelper.CreatePartUri(new Uri(relativeDir, UriKind.Relative));
                // Every part gets the same content type whatever its extension.
                PackagePart packagePart = m_package.CreatePart(uri, "image/jpeg");
                     using (FileStream fStream = new FileStream(f.FullName, FileMode.Open, FileAccess.Read))
                     {
                        CopyStream(fStream, packagePart.GetStream());
                     }
            }

            DirectoryInfo[] dirs = rootDir.GetDirectories();
            foreach (DirectoryInfo dir in dirs)
            {
                // A hidden folder and everything below it is skipped; hidden files are not.
                if ((dir.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                    GetSubfiles(dir);
            }
        }

        private static void CopyStream(System.IO.Stream source, System.IO.Stream target)
        {
            byte[] buf = new byte[4096];
            int bytesRead = 0;
            // Only bytesRead bytes are written, since the last read may fill part of the buffer.
            while ((bytesRead = source.Read(buf, 0, 4096)) > 0)
            {
                target.Write(buf, 0, bytesRead);
            }
        }

        private string RelativeDirectory(String fullName)
        {
            return GetRelativePath(m_rootDir.FullName, fullName);
        }

        public static string GetRelativePath(string rootPath, string pathName)
        {
            string res=pathName;
            try
            {
                char[] sep = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };

                string[] rootParts = rootPath.Split(sep);
                string[] pathParts = pathName.Split(sep);

                // get the minimum length of the 2
                int minLength = Math.Min(rootParts.Length, pathParts.Length);

                // find the last index at which the 2 arrays match
                int lastMatch = -1;
                for (int x = 0; x < minLength; x++)
                {
                    // Segments are compared case-sensitively, so "C:\Data" and "c:\data" share no
                    // prefix.
                    if (!rootParts[x].Equals(pathParts[x]))
                        break;

                    lastMatch = x;
                }

                // With no common first segment, such as a different drive, the full path is
                // returned unchanged.
                if (lastMatch > -1)
                {
                    string relativePath = "";

                    // for each additional part in the 1st string, add a '../' to the path
                    for (int x = lastMatch + 1; x < rootParts.Length; x++)
                    {
                        // Empty segments from a trailing or doubled separator add no "..", so
                        // "C:\a\" and "C:\a" give the same result.
                        if (!rootParts[x].Equals(""))
                        {
                            string upLevel = "..";
                            upLevel += Path.DirectorySeparatorChar;
                            relativePath += upLevel; 
                        }
                    }

                    // for each remaining part in the 2nd string after the match, add the
                    // part with a / before it
                    string relativeSubPath = "";
                    // Remaining segments are joined with the platform separator, so "C:\a" and
                    // "C:\a\b\c.jpg" give "b\c.jpg".
                    if (lastMatch + 1 < pathParts.Length)
                    {
                        relativeSubPath = pathParts[lastMatch + 1];
                        for (int x = lastMatch + 2; x < pathParts.Length; x++)
                        {
                            relativeSubPath += Path.DirectorySeparatorChar + pathParts[x];
                        }
                    }

                    res = relativePath + relativeSubPath;
                }
            }
            catch { }
            return res;
        }

    }
}
