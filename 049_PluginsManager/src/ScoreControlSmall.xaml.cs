/*
 * A five-image score control that splits the range from MinScore to MaxScore into ten equal steps
 * and shows each step as half an image. Setting Score finds the step, sets each image to full,
 * half or empty, and raises SocreChanged. When clicking is allowed, a click on one of the images
 * is turned into a score from which image was clicked and which third of its width was hit, and
 * then goes through the same Score setter. The Score and IsAllowClickScore dependency properties
 * and the plain fields are kept in step, so bindings and code see the same value.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace PluginsManager 
{
    /// <summary>
    /// ScoreControlSmall.xaml 的交互逻辑
    /// </summary>
    public partial class ScoreControlSmall : UserControl
    {
        ///<summary>
        ///Score依赖属性
        ///</summary> 
        public static readonly DependencyProperty ScoreProperty = DependencyProperty.Register("Score", typeof(double), typeof(ScoreControlSmall), new PropertyMetadata((double)0, new PropertyChangedCallback(OnScoreChanged)));

        ///<summary>
        ///IsAllowClickScore依赖属性
        ///</summary> 
        public static readonly DependencyProperty IsAllowClickScoreProperty = DependencyProperty.Register("IsAllowClickScore", typeof(bool), typeof(ScoreControlSmall), new PropertyMetadata((bool)false, new PropertyChangedCallback(OnIsAllowClickScoreChanged)));

        /// <summary>
        /// Sends binding changes through the Score setter so the images are redrawn. When the
        /// setter calls SetValue itself, the m_score != value check stops it from looping back.
        /// </summary>
        public static void OnScoreChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ScoreControlSmall scoreControlSmall = (ScoreControlSmall)o;
            scoreControlSmall.Score = (double)e.NewValue;
        }

        public static void OnIsAllowClickScoreChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ScoreControlSmall scoreControlSmall = (ScoreControlSmall)o;
            scoreControlSmall.IsAllowClickScore = (bool)e.NewValue;
        }


        /// <summary>
        /// Size of one step: (MaxScore - MinScore) / 10. With the default 0 to 10 each step is 1,
        /// and each image covers two steps.
        /// </summary>
        private double m_interval = 0d;//总分成10份的间隔距离
        /// <summary>
        /// Taken from m_image1.Width after InitializeComponent, so all five images are treated as
        /// having that width.
        /// </summary>
        private double m_totalWidth;//单个图片的宽度

        public event EventHandler SocreChanged;//分数改变事件

        private double m_maxSore = 10d;
        bool m_isAllowClickScore = false;
        double m_score = 0d;
        double m_minScore = 0d;

        public ScoreControlSmall()
        {
            InitializeComponent();
            m_interval = CountIntervel();
            m_totalWidth = m_image1.Width;
        }

        /// <summary>
        /// 是否允许点击打分
        /// </summary>
        public bool IsAllowClickScore
        {
            get
            {
                return m_isAllowClickScore;
            }
            set
            {
                m_isAllowClickScore = value;
                SetValue(IsAllowClickScoreProperty, value);
            }
        }
        /// <summary>
        /// Values outside MinScore to MaxScore, and values equal to the current score, are ignored,
        /// and in those cases SocreChanged does not fire.
        /// </summary>
        public double Score
        {
            get { return m_score; }
            set
            {
                if (m_score != value && value >= m_minScore && value <= MaxScore)
                {
                    m_score = value;
                    SetValue(ScoreProperty, value);
                    //计算image显示图片
                    int pos = (int)((m_score - m_minScore) / m_interval);
                    try
                    {
                        switch (pos)
                        {
                            // Even values of pos fill pos/2 images. Odd values also show the next
                            // image as half.
                            case 0:
                                SetNone(m_image1, m_image2, m_image3, m_image4, m_image5);
                                break;
                            case 1:
                                SetHalf(m_image1);
                                SetNone(m_image2, m_image3, m_image4, m_image5);
                                break;
                            case 2:
                                SetFull(m_image1);
                                SetNone(m_image2, m_image3, m_image4, m_image5);
                                break;
                            case 3:
                                SetFull(m_image1);
                                SetHalf(m_image2);
                                SetNone(m_image3, m_image4, m_image5);
                                break;
                            case 4:
                                SetFull(m_image1, m_image2);
                                SetNone(m_image3, m_image4, m_image5);
                                break;
                            case 5:
                                SetFull(m_image1, m_image2);
                                SetHalf(m_image3);
                                SetNone(m_image4, m_image5);
                                break;
                            case 6:
                                SetFull(m_image1, m_image2, m_image3);
                                SetNone(m_image4, m_image5);
                                break;
                            case 7:
                                SetFull(m_image1, m_image2, m_image3);
                                SetHalf(m_image4);
                                SetNone(m_image5);
                                break;
                            case 8:
                                SetFull(m_image1, m_image2, m_image3, m_image4);
                                SetNone(m_image5);
                                break;
                            case 9:
                                SetFull(m_image1, m_image2, m_image3, m_image4);
                                SetHalf(m_image5);
                                break;
                            case 10:
                                SetFull(m_image1, m_image2, m_image3, m_image4, m_image5);
                                break;
                        }
                        //分数改变事件
                        if (SocreChanged != null)
                        {
                            // The event is raised with null event arguments, so handlers must not
                            // read them.
                            SocreChanged(this, null);
                        }
                    }
                    catch (Exception ex)
                    {
                        _Toolkit.OutputLog(ex);
                    }
                }
            }
        }
        public double MinScore
        {
            get { return m_minScore; }
            // Only the step is recomputed here; the images keep their current look until Score
            // next changes.
            set
            {
                if (m_minScore != value)
                {
                    m_minScore = value;
                    m_interval = CountIntervel();
                }
            }
        }
        /// <summary>
        /// 最大分数（默认为10），改变后重新计算间隔。
        /// </summary>
        public double MaxScore
        {
            get { return m_maxSore; }
            set
            {
                if (m_maxSore != value)
                {
                    m_maxSore = value;
                    m_interval = CountIntervel();
                }
            }
        }
        /// <summary>
        /// 分成十份
        /// </summary>
        private double CountIntervel()
        {
            double Interval = 0d;
            try
            {
                // For example, MinScore 2 and MaxScore 7 give a step of 0.5.
                Interval = (MaxScore - MinScore) / 10d;
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
            return Interval;
        }
        /// <summary>
        /// 根据鼠标点击计算分数
        /// </summary>
        private void Grid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (m_isAllowClickScore)
                {
                    // Each image starts two steps after the one before it. With a step of 1, a
                    // click in the middle third of m_image3 gives 4 + 1 = 5, so pos is 5: images 1
                    // and 2 are full and image 3 is half.
                    if (e.Source == m_image1)
                    {
                        Score = m_minScore + GetSingelValue(e.GetPosition(m_image1).X);//第1个
                    }
                    else if (e.Source == m_image2)//第2个
                    {
                        Score = m_minScore + 2d * m_interval + GetSingelValue(e.GetPosition(m_image2).X);
                    }
                    else if (e.Source == m_image3)//第3个
                    {
                        Score = m_minScore + 4d * m_interval + GetSingelValue(e.GetPosition(m_image3).X);
                    }
                    else if (e.Source == m_image4)//第4个
                    {
                        Score = m_minScore + 6d * m_interval + GetSingelValue(e.GetPosition(m_image4).X);
                    }
                    else if (e.Source == m_image5)//第5个
                    {
                        Score = m_minScore + 8d * m_interval + GetSingelValue(e.GetPosition(m_image5).X);
                    }
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }
        /// <summary>
        /// 设置选中
        /// </summary>
        private void SetFull(params Image[] images)
        {
            try
            {
                // A new BitmapImage is created from the application's pack resource on every call,
                // and all the given images share it.
                BitmapImage imgFull = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Resources/Img_ScoreFull.png"));
                foreach (Image image in images)
                {
                    image.Source = imgFull;
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }
        /// <summary>
        /// 设置未选中
        /// </summary>
        private void SetNone(params Image[] images)
        {
            try
            {
                BitmapImage imgNone = new BitmapImage(new Uri("pack://application:,,,/Resources/Img_ScoreNone.png"));
                foreach (Image image in images)
                {
                    image.Source = imgNone;
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }
        /// <summary>
        /// 设置半选中
        /// </summary>
        private void SetHalf(params Image[] images)
        {
            try
            {
                BitmapImage imgHalf = new BitmapImage(new Uri("pack://application:,,,/Resources/Img_ScoreHalf.png"));
                foreach (Image image in images)
                {
                    image.Source = imgHalf;
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// 计算单个点击对应的分数
        /// </summary>
        private double GetSingelValue(double position)
        {
            // A click outside the image width falls through every branch and adds 0.
            double Score = 0d;
            try
            {
                // The left third adds nothing, the middle third adds one step and the right third
                // adds two. With a width of 30, x = 10 adds 0, x = 15 adds one step and x = 25
                // adds two.
                if (position <= m_totalWidth / 3d)//一份
                {
                    Score = 0d;
                }
                else if (position < m_totalWidth * 2d / 3d)//两份
                {
                    Score = m_interval;
                }
                else if (position <= m_totalWidth)//三份
                {
                    Score = 2d * m_interval;
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
            return Score;
        }
    }
}
