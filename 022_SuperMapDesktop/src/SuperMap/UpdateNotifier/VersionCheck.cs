/*
 * Checks whether newer versions of installed products are available and shows a notification when
 * any are found. A single shared instance loads the product list from Products.xml, or from the
 * built-in ProductUpdate.ProductList when that yields nothing, and keeps only products whose
 * update tool exists on disk. StartCheck runs UpdateRequest on a worker thread. That thread
 * queries each due product over HTTP, compares versions with NeedToUpate and marks the products
 * that have newer versions. EndCheck aborts that thread, and it runs on its own when the main
 * form's handle is destroyed. SaveProducts writes the list back to the same file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using SuperMap.Desktop;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.UpdateNotifier
{
    /// <summary>
    /// 版本检查类
    /// </summary>
    class VersionCheck
    {
        /// <summary>
        /// Executable whose version is passed through GetProductVersion to fill CurrentVer,
        /// replacing whatever text the XML holds for that element.
        /// </summary>
        string m_desktopPath = AppDomain.CurrentDomain.BaseDirectory + "SuperMap iDesktop.exe";

        /// <summary>
        /// Holds the thread from the most recent StartCheck only; a second StartCheck replaces the
        /// reference, so EndCheck can abort only the newest thread.
        /// </summary>
        Thread m_threadVersionCheck;

        List<ProductUpdate> m_products;
        /// <summary>
        /// Returns the live list itself, so changes made through it are exactly what SaveProducts
        /// later writes.
        /// </summary>
        public List<ProductUpdate> Products
        {
            get
            {
                return m_products;
            }
        }

        /// <summary>
        /// Delay before a check that is not forced: 300 seconds, that is five minutes.
        /// </summary>
        readonly int TimeInterval = 300; // 延时时间，单位 s

        static VersionCheck g_instance;

        public static VersionCheck Instance
        {
            get
            {
                // The instance is built on first access, and building it reads Products.xml and
                // subscribes to the main form, so the main form must already exist by then.
                if (g_instance == null)
                {
                    g_instance = new VersionCheck();
                }
                return g_instance;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public VersionCheck()
        {
            m_products = new List<ProductUpdate>();

            // Products must be loaded here because UpdateRequest iterates m_products without
            // reloading it; the handler registered next requires MainForm to be a Form and ends
            // the check when the main form closes.
            RefreshProducts();
            ((Form)SuperMap.Desktop.Application.ActiveApplication.MainForm).HandleDestroyed += VersionCheck_HandleDestroyed; ;

        }

        /// <summary>
        /// The next Instance access then builds a fresh object, which rereads the product file.
        /// </summary>
        public static void SetInstanceNull()
        {
            g_instance = null;
        }

        /// <summary>
        /// 开始进行产品更新检测
        /// </summary>
        /// <param name="checkNow">是否立即检查</param>
        public void StartCheck(bool checkNow)
        {
            // The thread receives checkNow as its start parameter; false delays the check and
            // limits it to products whose interval has elapsed.
            m_threadVersionCheck = ThreadWrap.CreateThread(UpdateRequest);
            m_threadVersionCheck.Start(checkNow);
        }

        /// <summary>
        /// 结束版本检测
        /// </summary>
        public void EndCheck()
        {
            try
            {
                // Skipped when no check was started or the thread has already stopped; an
                // exception thrown by the abort is only written to the output window.
                if (m_threadVersionCheck != null && m_threadVersionCheck.ThreadState != ThreadState.Stopped)
                {
                    m_threadVersionCheck.Abort();
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 窗口关闭时 释放线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void VersionCheck_HandleDestroyed(object sender, EventArgs e)
        {
            EndCheck();
        }

        /// <summary>
        /// 更新产品列表
        /// </summary>
        private void RefreshProducts()
        {
            // The relative segment points to a Configuration folder one level above the
            // application folder.
            string configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..\\Configuration\\Products.xml");

            m_products.Clear();

            if (File.Exists(configPath))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, the loader does not fetch external DTDs or entities.
                    doc.XmlResolver = null;
                    doc.Load(configPath);

                    // Index 1 is the root element when the file starts with an XML declaration, as
                    // the XmlSerializer output from SaveProducts does; each child of the root
                    // becomes one product.
                    XmlNode rootNode = doc.ChildNodes[1];
                    foreach (XmlNode node in rootNode.ChildNodes)
                    {
                        ProductUpdate product = new ProductUpdate();

                        // Element names match case-insensitively and unknown elements are ignored;
                        // ProductIcon is skipped because icons are copied from
                        // ProductUpdate.ProductList further down.
                        foreach (XmlNode nodeChild in node.ChildNodes)
                        {
                            if (nodeChild.Name.Equals("ProductType", StringComparison.CurrentCultureIgnoreCase))
                            {
                                product.ProductType = ProductUpdate.GetProductType(nodeChild.InnerText);
                            }
                            else if (nodeChild.Name.Equals("UpdateToolName", StringComparison.CurrentCultureIgnoreCase))
                            {
                                product.UpdateToolName = nodeChild.InnerText;
                            }
                            else if (nodeChild.Name.Equals("TimeSinceLastEventTicks", StringComparison.CurrentCultureIgnoreCase))
                            {
                                // Convert throws on a malformed number, date or boolean, and that
                                // ends parsing for every product still unread.
                                product.TimeSinceLastEventTicks = Convert.ToInt64(nodeChild.InnerText);
                            }
                            else if (nodeChild.Name.Equals("LastCheckDate", StringComparison.CurrentCultureIgnoreCase))
                            {
                                product.LastCheckDate = Convert.ToDateTime(nodeChild.InnerText);
                            }
                            else if (nodeChild.Name.Equals("NewUpdate", StringComparison.CurrentCultureIgnoreCase))
                            {
                                product.NewUpdate = Convert.ToBoolean(nodeChild.InnerText);
                            }
                            else if (nodeChild.Name.Equals("CurrentVer", StringComparison.CurrentCultureIgnoreCase))
                            {
                                // The stored text is ignored here; the version is taken from the
                                // installed executable.
                                product.CurrentVer = ProductUpdate.GetProductVersion(m_desktopPath);
                            }
                            else if (nodeChild.Name.Equals("UpdateVer", StringComparison.CurrentCultureIgnoreCase))
                            {
                                product.UpdateVer = nodeChild.InnerText;
                            }
                            else if (nodeChild.Name.Equals("ProductIcon", StringComparison.CurrentCultureIgnoreCase))
                            {
                            }
                            else if (nodeChild.Name.Equals("Description", StringComparison.CurrentCultureIgnoreCase))
                            {
                                product.Description = nodeChild.InnerText;
                            }
                            else if (nodeChild.Name.Equals("ProductURL", StringComparison.CurrentCultureIgnoreCase))
                            {
                                product.ProductURL = nodeChild.InnerText;
                            }
                        }
                        m_products.Add(product);
                    }
                }
                catch
                {

                }
            }
            // Falls back to the built-in list when the file is missing or empty, or when parsing
            // failed before the first product was added; products added before a failure are kept,
            // and they prevent this fallback.
            if (m_products.Count <= 0)
            {
                foreach (ProductUpdate product in ProductUpdate.ProductList.Values)
                {
                    m_products.Add(product);
                }
            }

            // Walks backwards so that RemoveAt does not shift items not yet visited. Products
            // whose update tool file is absent are dropped. For known product types, icon,
            // description and URL are overwritten from the built-in entry, so values for these
            // read from the file are not kept.
            for (int i = m_products.Count - 1; i >= 0; i--)
            {
                ProductUpdate product = m_products[i];

                if (!File.Exists(product.UpdateToolName))
                {
                    m_products.RemoveAt(i);
                    continue;
                }
                if (ProductUpdate.ProductList.ContainsKey(product.ProductType))
                {
                    product.ProductIcon = ProductUpdate.ProductList[product.ProductType].ProductIcon;
                    product.Description = ProductUpdate.ProductList[product.ProductType].Description;
                    product.ProductURL = ProductUpdate.ProductList[product.ProductType].ProductURL;
                }
            }
        }

        /// <summary>
        /// 进行更新检测
        /// </summary>
        /// <param name="checkNow">是否立即检查</param>
        private void UpdateRequest(object checkNow)
        {
            // checkNow arrives boxed as object from Thread.Start, so it is unboxed to bool before
            // use.
            if (!(bool)checkNow)
            {
                //延时启动
                TimeSpan ts = new TimeSpan(0, 0, TimeInterval);
                Thread.Sleep(ts);
            }

            // Shared request arguments; only the product entry changes per product, and it is set
            // through the indexer so the key is never added twice.
            Dictionary<string, string> dictionaryArgs = new Dictionary<string, string>();
            dictionaryArgs.Add("series", "7C");
            dictionaryArgs.Add("isNotifier", "true");
            dictionaryArgs.Add("getLastestVersion", string.Empty);

            //有产品更新时弹出窗口
            StringBuilder textTip = new StringBuilder();
            int productUpdateCount = 0;
            foreach (ProductUpdate product in m_products)
            {
                TimeSpan timeOut = DateTime.Now - product.LastCheckDate;

                // Example: with a CheckInterval of one day and LastCheckDate two days ago, the
                // two-day gap compares as >= 0, so the product is queried; a forced check queries
                // every product.
                if ((bool)checkNow || TimeSpan.Compare(timeOut, product.CheckInterval) >= 0)
                {
                    dictionaryArgs["product"] = product.ProductType.ToString();

                    string updateVer = HttpRequest.Request(dictionaryArgs);

                    if (NeedToUpate(product.CurrentVer, updateVer))
                    {
                        productUpdateCount++;
                        product.NewUpdate = true;
                        product.UpdateVer = updateVer;
                        textTip.Append(ProductUpdate.GetProductTypeName(product.ProductType));
                        textTip.AppendLine(SuperMap.Desktop.Properties.AssistanceResources.String_FindNeededUpdate);
                    }
                    // The check date is set for every queried product, even one without an update.
                    product.LastCheckDate = DateTime.Now;
                }
            }

            // No notification is shown when no product has a newer version.
            if (productUpdateCount == 0)
            {
                return;
            }

            // Runs on the worker thread, not on the UI thread.
            ShowNotifyForm(textTip.ToString());
        }

        /// <summary>
        /// 判断产品是否有更新
        /// </summary>
        /// <param name="current"></param>
        /// <param name="update"></param>
        /// <returns></returns>
        public static bool NeedToUpate(string current, string update)
        {
            /*
            * 同样是有4个段落以点号分割的版本号，我们的比较将产生如下结果：
            * 25.25.125.205几乎比其他三个版本号要大很多。它是其中最大的一个。
            * 25.25.125.20次之。因为第四个段落205比20大。
            * 25.25.25.205再次之。这是因为这个段落基本上比其他的要小，因此不用判断第四段，最后一个段落。
            * 2.25.125.205最小。因为他的第一个段落最小，一次下来就知道这个版本最小了。 
            * 其余的，大家对比一下就知道了。
            */
            bool update_flage = false;
            try
            {
                // An empty or null current version is treated as 7.0.0.0.
                if (string.IsNullOrEmpty(current))
                {
                    current = "7.0.0.0";
                }
                string[] strCurntVer = current.Split('.');
                string[] strUpdateVer = (update ?? string.Empty).Split('.');
                int currVer = 0;
                int updVer = 0;
                for (int i = 0; i < strCurntVer.Length; i++)
                {
                    int.TryParse(strCurntVer[i], out currVer);
                    int.TryParse(i < strUpdateVer.Length ? strUpdateVer[i] : "0", out updVer);
                    if (updVer > currVer)
                    {
                        update_flage = true;
                        break;
                    }
                    else if (updVer < currVer)
                    {
                        break;
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }

            return update_flage;
        }

        /// <summary>
        /// 展示弹窗通知
        /// </summary>
        private void ShowNotifyForm(Object args)
        {
            // Application.Run starts a message loop on the calling worker thread and blocks it
            // until the form closes; the form starts fully transparent.
            System.Windows.Forms.Application.Run(new FormNotifer() { Opacity = 0 });
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>
        public void SaveProducts()
        {
            // Uses the same path that RefreshProducts reads; any failure while writing is
            // discarded.
            string configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..\\Configuration\\Products.xml");

            try
            {
                using (StreamWriter streamWriter = new StreamWriter(configPath))
                {
                    // Serializes the whole list, including products taken from the built-in
                    // fallback, so the next load reads them from the file.
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<ProductUpdate>));
                    xmlSerializer.Serialize(streamWriter, m_products);
                }
            }
            catch (Exception)
            {

            }
        }

    }
}
