using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OsgbDxtCompress;
using Tests.Support;
using Xunit;

namespace Tests.P020_OsgbDxtCompress
{
    [Collection("Windows Forms")]
    public class OsgbCompressTests
    {
        private static void Osgconv(string arguments, string workingFolder)
        {
            var start = new ProcessStartInfo("osgconv", arguments) { UseShellExecute = false, WorkingDirectory = workingFolder, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var process = Process.Start(start))
            {
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
        }

        private static T Field<T>(object form, string name)
        {
            return (T)typeof(OsgbCompress).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void CompressesEveryTileIntoTheMirroredFolder()
        {
            // A folder holding osgconv.exe, as the form looks for it below the working folder.
            string tools = Programs.NewFolder("tools");
            string osgconv = Path.Combine(tools, "osgconv.exe");
            Process.Start("ln", "-s /usr/bin/osgconv \"" + osgconv + "\"").WaitForExit();
            string source = Programs.NewFolder("source");
            string tileFolder = Path.Combine(source, "Tile_01");
            Directory.CreateDirectory(tileFolder);
            File.WriteAllText(Path.Combine(tileFolder, "tri.obj"), "v 0 0 0\nv 1 0 0\nv 0 1 0\nf 1 2 3\n");
            Osgconv("tri.obj Tile_01.osgb", tileFolder);
            File.Delete(Path.Combine(tileFolder, "tri.obj"));
            string destination = Programs.NewFolder("destination");

            string previous = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(tools);
            try
            {
                using (var form = new OsgbCompress())
                {
                    Field<TextBox>(form, "tb_SrcOSGBPath").Text = source;
                    Field<TextBox>(form, "tb_DestOSGBPath").Text = destination;
                    typeof(OsgbCompress).GetMethod("btn_Compress_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                    Assert.False(Field<Button>(form, "btn_Compress").Enabled);
                    Field<System.Windows.Forms.Timer>(form, "m_timer").Dispose();
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(previous);
            }

            string converted = Path.Combine(destination, "Tile_01", "Tile_01.osgb");
            for (int i = 0; i < 600 && !(File.Exists(converted) && new FileInfo(converted).Length > 0); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(File.Exists(converted));
            Assert.True(new FileInfo(converted).Length > 0);
        }

        [Fact]
        public void ATileThatOsgconvCannotReadMarksTheRunFailed()
        {
            string tools = Programs.NewFolder("tools");
            Process.Start("ln", "-s /usr/bin/osgconv \"" + Path.Combine(tools, "osgconv.exe") + "\"").WaitForExit();
            string source = Programs.NewFolder("source");
            Directory.CreateDirectory(Path.Combine(source, "Tile_01"));
            File.WriteAllText(Path.Combine(source, "Tile_01", "Tile_01.osgb"), "not a tile\n");
            string destination = Programs.NewFolder("destination");

            string previous = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(tools);
            try
            {
                using (var form = new OsgbCompress())
                {
                    Field<TextBox>(form, "tb_SrcOSGBPath").Text = source;
                    Field<TextBox>(form, "tb_DestOSGBPath").Text = destination;
                    typeof(OsgbCompress).GetMethod("btn_Compress_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                    Field<System.Windows.Forms.Timer>(form, "m_timer").Dispose();
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(previous);
            }

            // The flag that decides the closing message between "all compressed" and "some failed".
            FieldInfo failed = typeof(OsgbCompress).GetField("m_bFailed", BindingFlags.Static | BindingFlags.NonPublic);
            for (int i = 0; i < 300 && !(bool)failed.GetValue(null); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True((bool)failed.GetValue(null));
        }
    }
}
