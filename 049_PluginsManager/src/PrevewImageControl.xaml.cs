/*
 * Shows a preview image that the user picks by clicking on it and clears with a delete button.
 * Both actions end in the same result as the ImagePath setter: the chosen file is loaded as a
 * bitmap, or the packaged placeholder image is shown when the path is empty.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace PluginsManager
{
    /// <summary>
    /// PrevewImageControl.xaml 的交互逻辑
    /// </summary>
    public partial class PrevewImageControl : UserControl
    {
        string m_magePath;
        public PrevewImageControl()
        {
            InitializeComponent();
            m_magePath = string.Empty;

        }
        private void _ImageItem_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = Properties.Resources.String_OpenfileDlg;
            // ShowDialog returns false when the user cancels, which leaves the current path and
            // image as they were.
            if (open.ShowDialog().Value)
            {
                ImagePath = open.FileName;
            }
        }

        private void m_buttonItemDelete_Click(object sender, RoutedEventArgs e)
        {
            // Has the same effect as assigning an empty string to ImagePath: the path is cleared
            // and the placeholder is shown.
            m_magePath = string.Empty;
            BitmapImage bi = new BitmapImage();
            bi.BeginInit();
            bi.UriSource = new Uri("pack://application:,,,/Resources/Img_PreviewAdd.png");
            bi.EndInit();
            _ImageItem.Source = bi;
        }
        /// <summary>
        /// 预览图片路径
        /// </summary>
        public string ImagePath
        {
            get
            {
                return m_magePath;
            }
            set
            {
                m_magePath = value;
                // Failures are logged, not thrown. new Uri rejects a relative path, and a null
                // value is stored first and then throws at the Length check, so the control keeps
                // showing its previous image.
                try
                {
                    if (m_magePath.Length > 0)
                    {
                        BitmapImage bi = new BitmapImage();
                        bi.BeginInit();
                        bi.UriSource = new Uri(m_magePath);
                        bi.EndInit();
                        _ImageItem.Source = bi;
                    }
                    else
                    {
                        BitmapImage bi = new BitmapImage();
                        bi.BeginInit();
                        bi.UriSource = new Uri("pack://application:,,,/Resources/Img_PreviewAdd.png");
                        bi.EndInit();
                        _ImageItem.Source = bi;

                    }
                }
                catch (Exception ex)
                {
                    _Toolkit.OutputLog(ex);
                }
            }
        }


    }
}
