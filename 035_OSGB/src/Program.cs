/*
 * Reads a folder path from the console, finds each subfolder holding an .osgb file named after
 * that subfolder, and writes an XML index of those files into a .scp file named after the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
namespace OSGB索引文件生成器
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.ForegroundColor = ConsoleColor.Green;
            Console.WriteLine("请输入OSGB文件夹");
            var input = Console.ReadLine();
            DirectoryInfo directory = new DirectoryInfo(input);
            string name;
            // For input C:\data\city this gives C:\data\city\city.scp.
            string indexPath = input + "\\" + directory.Name + ".scp";
            List<string> tileEntries = new List<string>();
            foreach (var entry in directory.GetFileSystemInfos())
            {
                if (entry is DirectoryInfo)
                {
                    // A subfolder Tile_01 is listed only if Tile_01\Tile_01.osgb exists; other
                    // subfolders and loose files are skipped.
                    if (File.Exists(entry.FullName + "\\" + entry.Name + ".osgb"))
                    {
                        name = entry.Name;
                        // Each path is relative to the index's folder, such as
                        // .\Tile_01\Tile_01.osgb.
                        tileEntries.Add(string.Format("<sml:FileName>.\\{0}\\{0}.osgb</sml:FileName>", name));
                    }
                }
            }
            string[] header = new string[]
            {
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?>",
                "<SuperMapCache_Unicode xmlns:sml=\"http://www.supermap.com/SuperMapCache/vectorltile\">",
                "<sml:Version>1.000000</sml:Version>",
                "<sml:Position>",
                "<sml:X>0.0</sml:X>",
                "<sml:Y>0.0</sml:Y>",
                "<sml:Z>0.0</sml:Z>",
                "</sml:Position>",
                "<sml:OSGFiles>"
            };
            // The header replaces any earlier .scp; the rest is appended after it so the file
            // holds a single XML document.
            File.WriteAllLines(indexPath, header);
            File.AppendAllLines(indexPath, tileEntries);
            // Closes the OSGFiles element opened by the header's last line, then the root element.
            File.AppendAllLines(indexPath, new string[] { "</sml:OSGFiles>", "</SuperMapCache_Unicode>" });
            Console.WriteLine("完成！");
            // Keeps the console open until Enter is pressed.
            Console.ReadLine();
        }
    }
}
