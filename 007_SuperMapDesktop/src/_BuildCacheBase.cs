/*
 * Abstract base for cache jobs: it holds the shared settings (output folder, optional bound,
 * password, storage type) and provides three routines that each cache one dataset as terrain,
 * vector or image. A subclass implements Build; it resets m_isCancel, starts NewProcessing on a
 * separate thread, and calls the routines for each dataset. Each routine takes Bound when its
 * width exceeds 1e-6 and the dataset's bounds otherwise, expresses that area in the dataset's
 * coordinate system (falling back to its datasource's), and attaches sctBuilder_Stepped only while
 * the builder runs. It then writes a success or failure line to the output window and returns the
 * result. An exception is logged and returns false.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Data.Processing;
using SuperMap.UI;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal abstract class _BuildCacheBase
    {
        string m_outFolder;
        Rectangle2D m_bound;
        string m_password;
        StorageType m_storageType;

        /// <summary>
        /// 输出文件路径
        /// </summary>
        internal string OutputFolder
        {
            get
            {
                return m_outFolder;
            }
            set
            {
                m_outFolder = value;
            }
        }
        internal Rectangle2D Bound
        {
            get
            {
                return m_bound;
            }
            set
            {
                m_bound = value;
            }
        }

        internal string Password
        {
            get
            {
                return m_password;
            }
            set
            {
                m_password = value;
            }
        }

        internal StorageType StorageType
        {
            get
            {
                return m_storageType;
            }
            set
            {
                m_storageType = value;
            }
        }

        internal abstract void Build();

        internal bool BuildTerrain3DCache(string name, string outFolder, DatasetGrid dataset)
        {
            bool isSuccess = false;
            try
            {
                TerrainCacheBuilder cacheBuilder = new TerrainCacheBuilder();
                cacheBuilder.Dataset = dataset;
                Rectangle2D bounds = dataset.Bounds;

                // Only the width is tested. An unset bound (width 0) keeps the dataset's bounds; a
                // bound 0.5 wide overrides them even if its height is 0.
                if (Bound.Width > 0.000001)
                {
                    bounds = Bound;
                }
                cacheBuilder.CacheName = name;
                // The clip area is passed as a region, converted to longitude/latitude when the
                // coordinate system is projected; see GetPrjCoordSysedGeoRegion.
                cacheBuilder.ClipRegion = GetPrjCoordSysedGeoRegion(bounds, dataset);
                cacheBuilder.OutputFolder = outFolder;
                cacheBuilder.StorageType = StorageType;
                cacheBuilder.Stepped += new SteppedEventHandler(sctBuilder_Stepped);

                // A null or empty Password leaves the builder's password untouched; otherwise it
                // is applied before building.
                if (Password == string.Empty || Password == null)
                {
                    isSuccess = cacheBuilder.Build();
                }
                else
                {
                    cacheBuilder.Password = Password;
                    isSuccess = cacheBuilder.Build();
                }
                // Detaching with a new delegate works because delegates compare equal when their
                // target and method are the same; without it, the handler would stay attached to
                // the builder.
                cacheBuilder.Stepped -= new SteppedEventHandler(sctBuilder_Stepped);

                if (isSuccess)
                {
                    string successInfo = String.Format(ProcessingResources.String_Terrain3DCacheSuccess, cacheBuilder.CacheName);
                    Application.ActiveApplication.Output.Output(successInfo, InfoType.Information);
                }
                else
                {
                    string failInfo = String.Format(ProcessingResources.String_Terrain3DCacheFail, cacheBuilder.CacheName);
                    Application.ActiveApplication.Output.Output(failInfo, InfoType.Information);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }

            return isSuccess;
        }

        #region 缓存进度条

        /// <summary>
        /// Assigned on the progress thread by NewProcessing, updated by sctBuilder_Stepped, and
        /// closed by the subclass's Build on the working thread.
        /// </summary>
        protected FormProgressBar m_formProgressBar;

        /// <summary>
        /// Set only by the dialog's cancel event. Subclasses check it between datasets, so a
        /// builder that is already running is not stopped by it.
        /// </summary>
        protected bool m_isCancel;//取消标志
        /// <summary>
        /// 创建进度条
        /// </summary>
        protected void NewProcessing()
        {
            try
            {
                m_formProgressBar = new FormProgressBar();
                m_formProgressBar.CancelButtonVisible = true;
                m_formProgressBar.CancelBuilding += new EventHandler<System.ComponentModel.CancelEventArgs>(m_formProgressBar_CancelBuilding);
                // ShowDialog blocks this thread until the form is closed, so NewProcessing returns
                // only when Build closes the dialog.
                m_formProgressBar.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// Copies the builder's message, percent, remaining time and title into the dialog. Every
        /// exception is swallowed, including the one raised if the dialog has not been created yet,
        /// so that step simply goes unshown.
        /// </summary>
        void sctBuilder_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                m_formProgressBar.Message = e.Message;
                m_formProgressBar.ProgressBarPercent = e.Percent;
                m_formProgressBar.RemainTime = e.RemainTime;
                m_formProgressBar.Text = e.Title;
                m_formProgressBar.Refresh();
            }
            catch
            {
            }
        }

        void m_formProgressBar_CancelBuilding(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_isCancel = true;
        }
        #endregion

        /// <summary>
        /// 生成矢量三维缓存
        /// </summary>
        /// <param name="name"></param>
        /// <param name="outFolder"></param>
        /// <param name="dataset"></param>
        /// <returns></returns>
        internal bool BuildVector3DCache(string name, string outFolder, DatasetVector dataset)
        {
            //实例化VectorCacheBuilder，设置各参数
            //调用VectorCacheBuilder的Build方法创建SCI
            bool isSuccess = false;
            try
            {
                VectorCacheBuilder cacheBuilder = new VectorCacheBuilder();
                cacheBuilder.Dataset = dataset;
                Rectangle2D bounds = dataset.Bounds;
                if (Bound.Width > 0.000001)
                {
                    bounds = Bound;
                }
                cacheBuilder.CacheName = name;
                // The vector builder receives a converted rectangle through Bounds instead of a
                // clip region. Its coordinate system falls back from the dataset to the
                // datasource, as in the private GetPrjCoordSysedGeoRegion.
                PrjCoordSys prjCoordSys = dataset.PrjCoordSys;
                if (prjCoordSys == null)
                {
                    prjCoordSys = dataset.Datasource.PrjCoordSys;
                }
                cacheBuilder.Bounds = FormAllCacheBuilder.GetPrjCoordSysedBounds(bounds, prjCoordSys);
                cacheBuilder.OutputFolder = outFolder;
                cacheBuilder.StorageType = StorageType;
                cacheBuilder.Stepped += new SteppedEventHandler(sctBuilder_Stepped);

                if (Password == string.Empty || Password == null)
                {
                    isSuccess = cacheBuilder.Build();
                }
                else
                {
                    cacheBuilder.Password = Password;
                    isSuccess = cacheBuilder.Build();
                }
                cacheBuilder.Stepped -= new SteppedEventHandler(sctBuilder_Stepped);

                if (isSuccess)
                {
                    string successInfo = String.Format(ProcessingResources.String_Vector3DCacheSuccess, cacheBuilder.CacheName);
                    Application.ActiveApplication.Output.Output(successInfo, InfoType.Information);
                }
                else
                {
                    string failInfo = String.Format(ProcessingResources.String_Vector3DCacheFail, cacheBuilder.CacheName);
                    Application.ActiveApplication.Output.Output(failInfo, InfoType.Information);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }

            return isSuccess;
        }

        /// <summary>
        /// 生成影像三维缓存
        /// </summary>
        /// <param name="name"></param>
        /// <param name="outFolder"></param>
        /// <param name="dataset"></param>
        /// <returns></returns>
        internal bool BuildImage3DCache(string name, string outFolder, DatasetImage dataset)
        {
            //实例化ImageCacheBuilder，设置各参数
            //调用ImageCacheBuilder的Build方法创建SCI
            bool isSuccess = false;
            try
            {
                ImageCacheBuilder cacheBuilder = new ImageCacheBuilder();
                cacheBuilder.Dataset = dataset;
                Rectangle2D bounds= dataset.Bounds;
                if (Bound.Width > 0.000001)
                {
                    bounds = Bound;
                }
                cacheBuilder.CacheName = name;
                cacheBuilder.ClipRegion = GetPrjCoordSysedGeoRegion(bounds, dataset);
                cacheBuilder.OutputFolder = outFolder;
                cacheBuilder.StorageType = StorageType;

                // An image without a pyramid gets one built first, and its progress is shown on
                // the same dialog; the handler is detached before the cache builder's handler is
                // attached.
                if (!dataset.HasPyramid)
                {
                    dataset.Stepped += new SteppedEventHandler(sctBuilder_Stepped);
                    dataset.BuildPyramid();
                    dataset.Stepped -= new SteppedEventHandler(sctBuilder_Stepped);
                }
                cacheBuilder.Stepped += new SteppedEventHandler(sctBuilder_Stepped);

                if (Password == string.Empty || Password == null)
                {
                    isSuccess = cacheBuilder.Build();
                }
                else
                {
                    cacheBuilder.Password = Password;
                    isSuccess = cacheBuilder.Build();
                }
                cacheBuilder.Stepped -= new SteppedEventHandler(sctBuilder_Stepped);

                if (isSuccess)
                {
                    string successInfo = String.Format(ProcessingResources.String_Image3DCacheSuccess, cacheBuilder.CacheName);
                    Application.ActiveApplication.Output.Output(successInfo, InfoType.Information);
                }
                else
                {
                    string failInfo = String.Format(ProcessingResources.String_Image3DCacheFail, cacheBuilder.CacheName);
                    Application.ActiveApplication.Output.Output(failInfo, InfoType.Information);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }

            return isSuccess;
        }

        /// <summary>
        /// Resolves the coordinate system, taking the dataset's own or else its datasource's, then
        /// delegates to the overload below.
        /// </summary>
        private static GeoRegion GetPrjCoordSysedGeoRegion(Rectangle2D beforeBounds, Dataset dataset)
        {
            PrjCoordSys prjCoordSys = dataset.PrjCoordSys;
            if (prjCoordSys == null)
            {
                prjCoordSys = dataset.Datasource.PrjCoordSys;
            }
            return _BuildCacheBase.GetPrjCoordSysedGeoRegion(beforeBounds, prjCoordSys);
        }

        /// <summary>
        /// Builds the four corners in the order bottom-left, top-left, top-right, bottom-right. For
        /// bounds (0,0)-(10,5) that gives (0,0), (0,5), (10,5), (10,0). The points are converted in
        /// place only when the system is neither longitude/latitude nor non-earth. If anything
        /// throws, the message is logged and null is returned, so the builder receives no clip
        /// region.
        /// </summary>
        internal static GeoRegion GetPrjCoordSysedGeoRegion(Rectangle2D beforeBounds, PrjCoordSys prjCoordSys)
        {
            GeoRegion geoRegion = null;
            try
            {
                Point2Ds point2Ds = new Point2Ds();
                point2Ds.Add(new Point2D(beforeBounds.Left, beforeBounds.Bottom));
                point2Ds.Add(new Point2D(beforeBounds.Left, beforeBounds.Top));
                point2Ds.Add(new Point2D(beforeBounds.Right, beforeBounds.Top));
                point2Ds.Add(new Point2D(beforeBounds.Right, beforeBounds.Bottom));

                if (prjCoordSys != null && prjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude && prjCoordSys.Type != PrjCoordSysType.NonEarth)
                {
                    CoordSysTranslator.Inverse(point2Ds, prjCoordSys);
                }

                geoRegion = new GeoRegion(point2Ds);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            return geoRegion;
        }
    }
}
