/*
 * Replaces the save dialog of UITextBoxWithButton. The dialog opens in the folder of the current
 * Text and preselects the filter whose pattern matches Text's extension. On OK the chosen path is
 * written back to Text, and any exception is swallowed.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    internal class _TextBoxWithButton : UITextBoxWithButton
    {
        protected override void ShowSaveDialog()
        {
            try
            {
                SaveFileDialog saveDialog = new SaveFileDialog();

                saveDialog.Filter = Filter;
                saveDialog.Title = Title;
                saveDialog.FileName = System.IO.Path.GetFileNameWithoutExtension(Text);
                saveDialog.RestoreDirectory = true;
                if (Text.Equals(string.Empty))
                {
                    saveDialog.InitialDirectory = InitialDirectory;
                }
                else
                {
                    saveDialog.InitialDirectory = System.IO.Path.GetDirectoryName(Text);
                }
                string str = System.IO.Path.GetExtension(Text);
                string[] filterArray = Filter.Split('|');
                str = "*" + str;
                for (int i = 0; i < filterArray.Length; i++)
                {
                    if (str.Equals(filterArray[i]))
                    {
                        // Patterns sit at odd indexes of the split filter, so index i maps to the
                        // 1-based FilterIndex (i + 1) / 2. For 'Text|*.txt|All|*.*' and a path
                        // ending in .txt, i = 1 gives index 1.
                        saveDialog.FilterIndex = (i + 1) / 2;
                        break;
                    }
                }

                DialogResult result = saveDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    str = (saveDialog.FilterIndex * 2) - 1 < filterArray.Length ? filterArray[(saveDialog.FilterIndex * 2) - 1] : "";
                    str = str.Replace("*", "");
                    Text = saveDialog.FileName;
                }
            }
            catch
            {
            }
        }
    }
}
