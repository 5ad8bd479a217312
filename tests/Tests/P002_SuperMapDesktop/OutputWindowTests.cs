using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Desktop;
using Tests.Support;
using Xunit;

namespace Tests.P002_SuperMapDesktop
{
    /// <summary>The output window docked in the main window as the frame makes it, written to from another thread.</summary>
    [Collection("Windows Forms")]
    public class OutputWindowTests
    {
        [Fact]
        public void ImportOnItsWorkerThreadEndsAndTheOutputWindowListsItsFailures()
        {
            Assert.Equal("FormDataImport: 2 files; Importing Roads.shp failed.|Importing Towns.csv failed.", DesktopDomain.Run(() => MainWindow.Run(Import)));
        }

        // A memory datasource made by Data Editing's command, then Data Conversion's Import Data: an SHP and a CSV file dropped on
        // its list and Import clicked. The progress window's worker thread imports and writes each failure (the conversion
        // stand-in imports nothing) to the output window.
        private static string Import(_FormMain form)
        {
            MainWindow.ShowTab(form, "Data Editing");
            MainWindow.ClickModal(form, "New Memory Datasource", dialog => { dialog.Controls.Find("m_buttonOK", true).OfType<Button>().Single().PerformClick(); return null; });
            string folder = Programs.NewFolder("import");
            string[] files = { Path.Combine(folder, "Roads.shp"), Path.Combine(folder, "Towns.csv") };
            File.WriteAllBytes(files[0], new byte[0]);
            File.WriteAllText(files[1], "Name,X,Y\nMill,1,2\n");
            MainWindow.ShowTab(form, "Data Conversion");
            string shown = MainWindow.ClickModal(form, "Import Data", dialog =>
            {
                DataGridView list = (DataGridView)dialog.Controls.Find("m_dataGridViewImport", true).Single();
                typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
                dialog.Controls.Find("m_buttonImport", true).OfType<Button>().Single().PerformClick();
                return dialog.GetType().Name + ": " + list.Rows.Count + " files";
            });
            System.Windows.Forms.Application.DoEvents();
            // The lines of the window, without their time.
            string[] lines = ((_Output)form.DockBarManager[typeof(_Output)].Control).Lines;
            return shown + "; " + string.Join("|", lines.Where(line => line.Contains(folder)).Select(line => line.Substring(line.IndexOf("] ") + 2).Replace(folder + "/", "")));
        }
    }
}
