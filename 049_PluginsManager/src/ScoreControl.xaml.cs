/*
 * Five-star rating picker with half-star steps. The range from MinScore to MaxScore is split into
 * ten half-star units of m_interval, which is recomputed whenever either bound changes. A left
 * click on a star becomes a Score from the star's index and the horizontal position of the click.
 * The Score setter then redraws the five images with SetFull, SetHalf and SetNone and raises
 * SocreChanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace PluginsManager
{
	/// <summary>
	/// 打分分数选择控件
	/// </summary>
	public partial class ScoreControl : UserControl
	{
		//分数间距
		private double m_interval;
		//总宽度
		private double m_totalWidth;
		//值改变事件
		public event EventHandler SocreChanged;
		/// <summary>
		/// 初始化
		/// </summary>
		public ScoreControl()
		{
			InitializeComponent();
			// Field initializers have already set the range to 0..10, so the interval starts at 1.
			// The first star's width is used as the width of all five stars.
			m_interval = CountIntervel();
			m_totalWidth = m_image1.Width;
		}
		//当前分
		private double m_score;
		/// <summary>
		/// 当前分
		/// </summary>
		public double Score
		{
			get { return m_score; }
			set
			{
				// A value equal to the current score, or outside MinScore..MaxScore, is ignored,
				// and no event is raised.
				if (m_score != value && value >= m_minScore && value <= MaxScore)
				{
					m_score = value;
					// halfStarCount counts half-stars, 0..10. Example: range 0..10, score 7 gives 7, i.e.
					// three full stars and one half.
					int halfStarCount = (int)Math.Round((m_score - m_minScore) / m_interval);
					try
					{
						// Any halfStarCount outside 0..10 changes no images, but the event is still raised.
						switch (halfStarCount)
						{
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

							default:
								break;
						}
						//触发事件	
						if (SocreChanged != null)
						{
							// The event carries null arguments, so handlers must read Score
							// themselves.
							SocreChanged(this, null);
						}
					}
					catch (System.Exception ex)
					{
						_Toolkit.OutputLog(ex);
					}
				}
			}
		}

		/// <summary>
		/// Changing either bound recomputes the interval but does not redraw the current score.
		/// </summary>
		private double m_minScore = 0;
		/// <summary>
		/// 最低分数
		/// </summary>
		public double MinScore
		{
			get { return m_minScore; }
			set
			{
				if (m_minScore != value)
				{
					m_minScore = value;
					m_interval = CountIntervel();
				}
			}
		}

		private double m_maxSore = 10;
		/// <summary>
		/// 最高分数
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
		/// 计算每单位的值大小
		/// </summary>
		/// <returns></returns>
		private double CountIntervel()
		{
			double intveral = 0;
			try
			{
				// Ten half-star units span the range. Example: MinScore 0 and MaxScore 5 give 0.5
				// per half star.
				intveral = (MaxScore - MinScore) / 10;
			}
			catch (System.Exception ex)
			{
				_Toolkit.OutputLog(ex);
			}
			return intveral;
		}

		/// <summary>
		/// 鼠标按下事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// The clicked star is found from e.Source, and the X position is taken relative to
			// that star, so every star maps the same way.
			try
			{
				if (e.Source == m_image1)
				{
					// The first star has no full stars before it, so only the in-star value is
					// added.
					Score = m_minScore + GetSingelValue(e.GetPosition(m_image1).X);
				}
				else if (e.Source == m_image2)
				{
					// Each star before the clicked one adds two half-star units, so star 3 starts
					// at 4 * m_interval above MinScore.
					Score = m_minScore + 2 * m_interval + GetSingelValue(e.GetPosition(m_image2).X);
				}
				else if (e.Source == m_image3)
				{
					Score = m_minScore + 4 * m_interval + GetSingelValue(e.GetPosition(m_image3).X);
				}
				else if (e.Source == m_image4)
				{
					Score = m_minScore + 6 * m_interval + GetSingelValue(e.GetPosition(m_image4).X);
				}
				else if (e.Source == m_image5)
				{
					Score = m_minScore + 8 * m_interval + GetSingelValue(e.GetPosition(m_image5).X);
				}
			}
			catch (System.Exception ex)
			{
				_Toolkit.OutputLog(ex);
			}
		}

		/// <summary>
		/// 设置为全部*
		/// </summary>
		/// <param name="images"></param>
		private void SetFull(params Image[] images)
		{
			try
			{
				// One BitmapImage is built per call and shared by all images passed in. SetNone
				// and SetHalf do the same.
				BitmapImage imgFull = new BitmapImage(new System.Uri("pack://application:,,,/Resources/Img_ScoreFull.png"));
				foreach (Image image in images)
				{
					image.Source = imgFull;
				}
			}
			catch (System.Exception ex)
			{
				_Toolkit.OutputLog(ex);
			}
		}

		/// <summary>
		/// 全部设置为空*
		/// </summary>
		/// <param name="images"></param>
		private void SetNone(params Image[] images)
		{
			try
			{
				BitmapImage image = new BitmapImage(new System.Uri("pack://application:,,,/Resources/Img_ScoreNone.png"));
				foreach (Image img in images)
				{
					img.Source = image;
				}
			}
			catch (System.Exception ex)
			{
				_Toolkit.OutputLog(ex);
			}
		}

		/// <summary>
		/// 全部设置为半*
		/// </summary>
		/// <param name="images"></param>
		private void SetHalf(params Image[] images)
		{
			try
			{
				BitmapImage image = new BitmapImage(new System.Uri("pack://application:,,,/Resources/Img_ScoreHalf.png"));
				foreach (Image img in images)
				{
					img.Source = image;
				}
			}
			catch (System.Exception ex)
			{
				_Toolkit.OutputLog(ex);
			}
		}

		/// <summary>
		/// 根据鼠标点击位置获取单个*的值
		/// </summary>
		/// <param name="position"></param>
		/// <returns></returns>
		private double GetSingelValue(double position)
		{
			double value = 0;
			try
			{
				// Each star is split into thirds of m_totalWidth. Example with width 18: X up to 6
				// adds 0, X between 6 and 12 adds one interval, X from 12 to 18 adds two, and
				// anything beyond adds 0. A click in the first third of star 3 therefore equals a
				// full star 2.
				if (position <= (m_totalWidth / 3))
				{
					value = 0;
				}
				else if (position < (m_totalWidth * 2 / 3))
				{
					value = m_interval;
				}
				else if (position <= m_totalWidth)
				{
					value = 2 * m_interval;
				}
			}
			catch (System.Exception ex)
			{
				_Toolkit.OutputLog(ex);
			}
			return value;
		}
	}
}
