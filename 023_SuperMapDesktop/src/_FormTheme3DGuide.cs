/*
 * Lets the user choose a 3D theme type for the layer selected in the active scene's layer tree,
 * then either build a default theme or apply a saved template to that layer. On load, the type
 * tree is filled according to the dataset type, each node is mapped to its theme type, and the
 * first node is selected. Selecting a node lists a default item plus the template images found
 * under that type's template folder. OK or a double-click sets the dialog result, builds the theme
 * and closes the form. Each step catches its own exceptions and writes them to the application
 * output instead of letting them propagate.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Realspace;

using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Controls;
using SuperMap.Desktop.Properties;
using SuperMap.UI;


namespace SuperMap.Desktop
{
	/// <summary>
	/// 专题图向导
	/// </summary>
	public class _FormTheme3DGuide : SuperMap.Desktop.UI.UIForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView m_listViewThemeTemplate;
		private SuperMap.Desktop.UI.UIButton m_buttonOk;
		private SuperMap.Desktop.UI.UIButton m_buttonCancel;
		private System.Windows.Forms.ImageList m_imageListType;
		private System.Windows.Forms.ImageList m_imageListTemplate;
		private System.Windows.Forms.TreeView m_treeViewType;
		private SuperMap.Desktop.UI.UIButton m_uiButtonManage;
		/// <summary>
		/// Maps each tree node to the theme type it stands for. FillTreeView fills it, and Load,
		/// AfterSelect and FillListView read it, so every node added to the tree needs an entry
		/// here or those lookups throw.
		/// </summary>
		private System.Collections.Generic.Dictionary<System.Windows.Forms.TreeNode, SuperMap.Realspace.Theme3DType> m_params;
		/// <summary>
		/// Theme type of the selected tree node, set on Load and in AfterSelect. BuildDefaultTheme,
		/// GetTemplateFile and the Manage button read it.
		/// </summary>
		private SuperMap.Realspace.Theme3DType m_currentType;
		/// <summary>
		/// Path of the template XML chosen by GetTemplateFile, which ApplyThemeTemplateFile then
		/// reads; it stays null until a template item has been applied.
		/// </summary>
		private string m_currentFile;

		protected override void Dispose(bool disposing)
		{
			// components owns the two image lists created with it in InitializeComponent, so
			// disposing it also frees their images.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_listViewThemeTemplate = new System.Windows.Forms.ListView();
			this.m_buttonOk = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_imageListType = new System.Windows.Forms.ImageList(this.components);
			this.m_imageListTemplate = new System.Windows.Forms.ImageList(this.components);
			this.m_treeViewType = new System.Windows.Forms.TreeView();
			this.m_uiButtonManage = new SuperMap.Desktop.UI.UIButton();
			this.SuspendLayout();
			// 
			// m_listViewThemeTemplate
			// 
			this.m_listViewThemeTemplate.HideSelection = false;
			this.m_listViewThemeTemplate.Location = new System.Drawing.Point(161, 12);
			this.m_listViewThemeTemplate.MultiSelect = false;
			this.m_listViewThemeTemplate.Name = "m_listViewThemeTemplate";
			this.m_listViewThemeTemplate.Size = new System.Drawing.Size(326, 262);
			this.m_listViewThemeTemplate.TabIndex = 1;
			this.m_listViewThemeTemplate.UseCompatibleStateImageBehavior = false;
			this.m_listViewThemeTemplate.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_listViewThemeTemplate_MouseDoubleClick);
			// 
			// m_buttonOk
			// 
			this.m_buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonOk.Location = new System.Drawing.Point(331, 281);
			this.m_buttonOk.Name = "m_buttonOk";
			this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOk.TabIndex = 3;
			this.m_buttonOk.Text = "OK";
			this.m_buttonOk.UseVisualStyleBackColor = true;
			this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(412, 281);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 4;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
			// 
			// m_imageListType
			// 
			this.m_imageListType.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.m_imageListType.ImageSize = new System.Drawing.Size(32, 32);
			this.m_imageListType.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// m_imageListTemplate
			// 
			this.m_imageListTemplate.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.m_imageListTemplate.ImageSize = new System.Drawing.Size(32, 32);
			this.m_imageListTemplate.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// m_treeViewType
			// 
			this.m_treeViewType.HideSelection = false;
			this.m_treeViewType.ImageIndex = 0;
			this.m_treeViewType.ImageList = this.m_imageListType;
			this.m_treeViewType.Indent = 35;
			this.m_treeViewType.Location = new System.Drawing.Point(12, 12);
			this.m_treeViewType.Name = "m_treeViewType";
			this.m_treeViewType.SelectedImageIndex = 0;
			this.m_treeViewType.ShowRootLines = false;
			this.m_treeViewType.Size = new System.Drawing.Size(143, 262);
			this.m_treeViewType.TabIndex = 5;
			this.m_treeViewType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeViewType_AfterSelect);
			this.m_treeViewType.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_treeViewType_NodeMouseDoubleClick);
			// 
			// m_uiButtonManage
			// 
			this.m_uiButtonManage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_uiButtonManage.Location = new System.Drawing.Point(12, 281);
			this.m_uiButtonManage.Name = "m_uiButtonManage";
			this.m_uiButtonManage.Size = new System.Drawing.Size(75, 23);
			this.m_uiButtonManage.TabIndex = 6;
			this.m_uiButtonManage.Text = "Manage";
			this.m_uiButtonManage.UseVisualStyleBackColor = true;
			this.m_uiButtonManage.Click += new System.EventHandler(this.m_uiButtonManage_Click);
			// 
			// _FormTheme3DGuide
			// 
			this.AcceptButton = this.m_buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(499, 315);
			this.Controls.Add(this.m_uiButtonManage);
			this.Controls.Add(this.m_treeViewType);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonOk);
			this.Controls.Add(this.m_listViewThemeTemplate);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(505, 343);
			this.Name = "_FormTheme3DGuide";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Theme3DGuide";
			this.Load += new System.EventHandler(this._FormTheme3DGuide_Load);
			this.ResumeLayout(false);

		}

		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public _FormTheme3DGuide()
		{
			InitializeComponent();
			// The dictionary must exist before Load runs FillTreeView, which writes into it.
			this.m_params = new System.Collections.Generic.Dictionary<System.Windows.Forms.TreeNode, SuperMap.Realspace.Theme3DType>();
			this.m_currentFile = null;

			// These resource strings replace the fixed texts the designer set on the buttons and
			// the title.
			this.m_uiButtonManage.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DGuide_ButtonManage;
			this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
			this.m_buttonOk.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
			this.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DGuide;

			// The order of these adds fixes the image indices FillTreeView uses: 0 unique, 1
			// ranges, 2 label, 3 graph, 4 custom.
			this.m_imageListType.Images.Add(RealspaceViewResources.Image_Theme3DUnique);
			this.m_imageListType.Images.Add(RealspaceViewResources.Image_Theme3DRanges);
			this.m_imageListType.Images.Add(RealspaceViewResources.Image_Theme3DLabelUniform);
			this.m_imageListType.Images.Add(RealspaceViewResources.Image_Theme3DGraph);
			this.m_imageListType.Images.Add(RealspaceViewResources.Image_Theme3DCustom);
			// Template thumbnails are shown as large icons. FillListView clears and refills this
			// image list on every type change.
			this.m_listViewThemeTemplate.LargeImageList = this.m_imageListTemplate;
		}

		/// <summary>
		/// 专题图向导加载
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _FormTheme3DGuide_Load(object sender, EventArgs e)
		{
			FillTreeView();

			// The lookup expects FillTreeView to have added at least one node. For a Text dataset,
			// a non-vector dataset, or when reading the layer fails, the tree stays empty.
			// Load then returns before reading Nodes[0].
			if (this.m_treeViewType.Nodes.Count == 0)
			{
				return;
			}
			// Reads the type of the first node and lists its templates so the dialog opens with
			// something selected.
			this.m_currentType = this.m_params[this.m_treeViewType.Nodes[0]];
			FillListView(this.m_treeViewType.Nodes[0]);
			this.m_treeViewType.SelectedImageIndex = this.m_treeViewType.Nodes[0].ImageIndex;
			// Setting SelectedNode in code raises AfterSelect, which sets the type and refills the
			// list again for the same node.
			this.m_treeViewType.SelectedNode = this.m_treeViewType.Nodes[0];
			this.m_listViewThemeTemplate.SelectedItems.Clear();
			// Item 0 is always the default item, because every branch of FillListView adds it
			// first.
			this.m_listViewThemeTemplate.Items[0].Selected = true;
		}

		/// <summary>
		/// 填充TreeVeiw
		/// </summary>
		private void FillTreeView()
		{
			try
			{
				// Works on the scene form that is active when the dialog opens, and on the node
				// selected in its layer tree. If either is missing or of another kind, a null
				// reference is caught below and the tree stays empty.
				FormScene sceneForm = Application.ActiveForm as FormScene;
				Layer3DsTreeNodeLayer3D node = sceneForm.Layer3DsTree.SelectedNode as Layer3DsTreeNodeLayer3D;
				Layer3D layer3D = node.GetData() as Layer3D;
				Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;

				// Only vector datasets get theme types. For example, a CAD dataset gets the label
				// node alone, a Text dataset gets none, and any other vector type gets all five
				// nodes.
				if (layer3DDataset.Dataset != null && layer3DDataset.Dataset is DatasetVector)
				{
					int index;
					if (layer3DDataset.Dataset.Type == DatasetType.CAD)
					{
						// The image index passed to Add matches the icon order added in the
						// constructor, so label uses icon 2.
						index = this.m_treeViewType.Nodes.Add("Theme3DLabel", RealspaceViewResources.String_Theme3DLabel, 2, 2).Index;
						this.m_treeViewType.Nodes[index].ImageIndex = 2;
						this.m_params[this.m_treeViewType.Nodes[index]] = Theme3DType.Label;
					}
					else if (layer3DDataset.Dataset.Type != DatasetType.Text)
					{
						index = this.m_treeViewType.Nodes.Add("Theme3DUnique", RealspaceViewResources.String_Theme3DUnique, 0, 0).Index;
						this.m_treeViewType.Nodes[index].ImageIndex = 0;
						this.m_params[this.m_treeViewType.Nodes[index]] = Theme3DType.Unique;

						index = this.m_treeViewType.Nodes.Add("Theme3DRange", RealspaceViewResources.String_Theme3DRange, 1, 1).Index;
						this.m_treeViewType.Nodes[index].ImageIndex = 1;
						this.m_params[this.m_treeViewType.Nodes[index]] = Theme3DType.Range;

						index = this.m_treeViewType.Nodes.Add("Theme3DLabel", RealspaceViewResources.String_Theme3DLabel, 2, 2).Index;
						this.m_treeViewType.Nodes[index].ImageIndex = 2;
						this.m_params[this.m_treeViewType.Nodes[index]] = Theme3DType.Label;

						index = this.m_treeViewType.Nodes.Add("Theme3DGraph", RealspaceViewResources.String_Theme3DGraph, 3, 3).Index;
						this.m_treeViewType.Nodes[index].ImageIndex = 3;
						this.m_params[this.m_treeViewType.Nodes[index]] = Theme3DType.Graph;

						index = this.m_treeViewType.Nodes.Add("Theme3DCustom", RealspaceViewResources.String_Theme3DCustom, 4, 4).Index;
						this.m_treeViewType.Nodes[index].ImageIndex = 4;
						this.m_params[this.m_treeViewType.Nodes[index]] = Theme3DType.Custom;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}
		}

		/// <summary>
		/// 根据树的类型，填充ListView
		/// </summary>
		/// <param name="node"></param>
		private void FillListView(TreeNode node)
		{
			try
			{
				// Both the items and their images are cleared together, so each item's image index
				// stays equal to its position in the image list.
				this.m_listViewThemeTemplate.Items.Clear();
				// 清空ImageList中的图片
				this.m_imageListTemplate.Images.Clear();

				// Throws KeyNotFoundException for a node not added by FillTreeView; the catch
				// below logs it and leaves the list empty.
				Theme3DType themeType = this.m_params[node];
				string defaultItemText = RealspaceViewResources.String_Theme3DDefaultItem;  // 默认项

				switch (themeType)
				{
					case Theme3DType.Unique:
						this.m_imageListTemplate.Images.Add(RealspaceViewResources.Image_Theme3DUnique);
						// The default item always takes image 0, the type icon added just above,
						// so template images start at index 1.
						this.m_listViewThemeTemplate.Items.Add(defaultItemText, 0);
						GetThemeTemplateImage(Theme3DType.Unique);
						break;
					case Theme3DType.Range:
						this.m_imageListTemplate.Images.Add(RealspaceViewResources.Image_Theme3DRanges);
						this.m_listViewThemeTemplate.Items.Add(defaultItemText, 0);
						GetThemeTemplateImage(Theme3DType.Range);
						break;
					case Theme3DType.Label:
						this.m_imageListTemplate.Images.Add(RealspaceViewResources.Image_Theme3DLabelUniform);
						this.m_listViewThemeTemplate.Items.Add(defaultItemText, 0);
						GetThemeTemplateImage(Theme3DType.Label);
						break;
					case Theme3DType.Graph:
						this.m_imageListTemplate.Images.Add(RealspaceViewResources.Image_Theme3DGraph);
						this.m_listViewThemeTemplate.Items.Add(defaultItemText, 0);
						GetThemeTemplateImage(Theme3DType.Graph);
						break;
					case Theme3DType.Custom:
						this.m_imageListTemplate.Images.Add(RealspaceViewResources.Image_Theme3DCustom);
						this.m_listViewThemeTemplate.Items.Add(defaultItemText, 0);
						GetThemeTemplateImage(Theme3DType.Custom);
						break;
				}

			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 根据专题图类型获取专题图模板图片，并添加到列表中
		/// </summary>
		/// <param name="themeType"></param>
		private void GetThemeTemplateImage(Theme3DType themeType)
		{
			try
			{
				// The template folder root depends on the theme type, so each type lists only its
				// own templates.
				string themeTemplatFilePath = _Theme3DToolkit.GetTemplateFilePathRoot(themeType);

				if (Directory.Exists(themeTemplatFilePath))
				{
					string pathName = CommonToolkit.PathWrap.GetFullPathName(themeTemplatFilePath);

					// Searches the folder and all its subfolders for files that match the image
					// pattern kept in resources.
					string[] fileNames = Directory.GetFiles(pathName, RealspaceViewResources.String_ThemeImageType, SearchOption.AllDirectories);

					if (fileNames.Length > 0)
					{
						foreach (string fileName in fileNames)
						{
							// The file is decoded and then copied into a new Bitmap before the
							// original is disposed, so the list keeps its own copy of the image.
							using (Image image = Image.FromFile(fileName))
							{
								this.m_imageListTemplate.Images.Add(new Bitmap(image));
							}

							string strFile = Path.GetFileNameWithoutExtension(fileName);
							
							// The image just added is the last one, so its index is Count - 1.
							// With the type icon at 0, the first template gets image 1.
							int ImageListIndex = this.m_imageListTemplate.Images.Count - 1;
							var item = this.m_listViewThemeTemplate.Items.Add(strFile, ImageListIndex);

							//专题图模块xml
							string strFileTemp = fileName.Substring(0, fileName.Length - 3) + "xml";
							// The tag holds the matching XML path, made by replacing the last
							// three characters of the image path. For example, "a\Blue.png"
							// becomes "a\Blue.xml". Later steps apply this file.
							item.Tag = strFileTemp;
						}
					}
				}
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 预制专题图，执行制作专题图
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_buttonOk_Click(object sender, EventArgs e)
		{
			try
			{
				// DialogResult is set before the build. BuildTheme catches its own errors, so the
				// form still closes with OK even when building fails.
				this.DialogResult = DialogResult.OK;
				BuildTheme();
				this.Close();
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 执行制作专题图，获取选择专题图模板文件
		/// </summary>
		private void BuildTheme()
		{
			try
			{
				if (this.m_treeViewType.SelectedNode != null)
				{
					// The default item builds a theme from built-in settings. Any other selected
					// item is treated as a template whose XML path is stored in its Tag.
					if (this.m_listViewThemeTemplate.SelectedItems != null &&
						this.m_listViewThemeTemplate.SelectedItems[0].Text.Equals(RealspaceViewResources.String_Theme3DDefaultItem))
					{
						BuildDefaultTheme();
					}
					else if (this.m_listViewThemeTemplate.SelectedItems != null)
					{
						// GetTemplateFile must run first because it sets m_currentFile, which
						// ApplyThemeTemplateFile reads.
						GetTemplateFile();
						ApplyThemeTemplateFile();
					}
				}
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 建立默认专题图
		/// </summary>
		private void BuildDefaultTheme()
		{
			try
			{
				// Each type runs its own default action against the active form. The control
				// argument passed is null.
				switch (this.m_currentType)
				{
					case Theme3DType.Unique:
						{
							_CtrlActionThemeUnique3DDefault themeUnique = new _CtrlActionThemeUnique3DDefault(null, Application.ActiveForm);
							themeUnique.Run();
						}
						break;
					case Theme3DType.Range:
						{
							_CtrlActionThemeRange3DDefault themeRange = new _CtrlActionThemeRange3DDefault(null, Application.ActiveForm);
							themeRange.Run();
						}
						break;
					case Theme3DType.Label:
						{
							_CtrlActionThemeLabel3DDefault themeLabel = new _CtrlActionThemeLabel3DDefault(null, Application.ActiveForm);
							themeLabel.Run();
						}
						break;
					case Theme3DType.Graph:
						{
							_CtrlActionThemeGraph3DUnformDefault themeGraph = new _CtrlActionThemeGraph3DUnformDefault(null, Application.ActiveForm);
							themeGraph.Run();
						}
						break;
					case Theme3DType.Custom:
						{
							_CtrlActionThemeCustom3DDefault themeCustom = new _CtrlActionThemeCustom3DDefault(null, Application.ActiveForm);
							themeCustom.Run();
						}
						break;
				}
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 获取专题图模块文件
		/// </summary>
		private void GetTemplateFile()
		{
			try
			{
				string thememapTemplatFilePath = _Theme3DToolkit.GetTemplateFilePathRoot(this.m_currentType);

				if (Directory.Exists(thememapTemplatFilePath))
				{
					// Takes the XML path stored on the selected item only if the current type's
					// template folder still exists; otherwise m_currentFile keeps its last value.
					this.m_currentFile = this.m_listViewThemeTemplate.SelectedItems[0].Tag.ToString();
				}
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary> 
		/// 处理模板文件，加载模板制作专题图
		/// </summary>
		private void ApplyThemeTemplateFile()
		{
			StreamReader sr = null;

			try
			{
				if (this.m_currentFile != null && File.Exists(this.m_currentFile))
				{
					sr = new StreamReader(this.m_currentFile);

					FormScene sceneForm = Application.ActiveForm as FormScene;
					string xmlString = sr.ReadToEnd();
					Dataset dataset = null;
					Layer3D layer3D = null;

					Layer3DsTreeNodeLayer3D node = sceneForm.Layer3DsTree.SelectedNode as Layer3DsTreeNodeLayer3D;
					Layer3D layer3D0 = node.GetData() as Layer3D;
					Layer3DDataset layerDataset = layer3D0 as Layer3DDataset;
					// A layer that already has a theme gets it rewritten in place from the XML.
					// Otherwise a new theme of the current type is built and added as a new layer
					// over the same dataset.
					if (layerDataset.Theme != null)
					{
						Theme3D theme = layerDataset.Theme;
						theme.FromXML(xmlString);
						dataset = layerDataset.Dataset;

						// The scene and the tree node are refreshed so the changed theme shows in
						// both, and then the theme's property panel is opened.
						sceneForm.SceneControl.Scene.Refresh();
						sceneForm.Layer3DsTree.RefreshNode(node);
						_Theme3DToolkit.ShowTheme3DProperty(sceneForm, layer3D0, FunctionID.None);

						//验证表达式是否合法，如果合法则正确执行，不合法则给出提示
						string themeExpression = ThemeExpression(theme, theme.Type);
						// The check runs after the theme is applied. A failure only shows a
						// message; the theme stays in place.
						if (dataset is DatasetVector)
						{
							DatasetVector datasetVector = dataset as DatasetVector;
							bool isvalide = this.ExpressionIsExist(datasetVector, themeExpression);

							if (!isvalide)
							{
								MessageBox.Show(SuperMap.Desktop.Properties.RealspaceViewResources.String_ThemeExpressionIsExist, UI.CommonToolkit.GetMessageBoxTitle());
							}
						}
					}
					else
					{
						Theme3D theme = _Theme3DToolkit.MakeTheme3D(this.m_currentType);
						theme.FromXML(xmlString);

						if (theme != null)
						{
							dataset = layerDataset.Dataset;
							//如果当前图层无专题图，则添加专题图图层
							int index = sceneForm.SceneControl.Scene.Layers.IndexOf(layer3D0.Name);
							// An index at or past the end appends the layer instead; otherwise the
							// new layer is inserted at that index.
							if (index >= sceneForm.SceneControl.Scene.Layers.Count)
							{
								layer3D = sceneForm.SceneControl.Scene.Layers.Add(dataset, theme, false);
							}
							else
							{
								layer3D = sceneForm.SceneControl.Scene.Layers.Insert(index, dataset, theme);
							}
							_Theme3DToolkit.ShowTheme3DProperty(sceneForm, layer3D, FunctionID.None);

							//验证表达式是否合法，如果合法则正确执行，不合法则给出提示
							string themeExpression = ThemeExpression(theme, theme.Type);
							if (dataset is DatasetVector)
							{
								DatasetVector datasetVector = dataset as DatasetVector;
								bool isvalide = this.ExpressionIsExist(datasetVector, themeExpression);

								if (!isvalide)
								{
									MessageBox.Show(SuperMap.Desktop.Properties.RealspaceViewResources.String_ThemeExpressionIsExist, UI.CommonToolkit.GetMessageBoxTitle());
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			// The reader is closed after the try/catch, so it is released whether the theme was
			// applied or an error was logged.
			if (sr != null)
			{
				sr.Close();
			}
		}

		/// <summary>
		/// 验证是否存在当前字段
		/// </summary>
		/// <param name="datasetVector"></param>
		/// <param name="expression"></param>
		/// <returns></returns>
		private bool ExpressionIsExist(DatasetVector datasetVector, string expression)
		{
			bool isvalide = true;
			Recordset recordset = null;
			try
			{
				// Queries only the expression as a result field, without geometry. The query
				// succeeds only if the dataset can evaluate the expression.
				QueryParameter queryParam = new QueryParameter();
				queryParam.CursorType = CursorType.Static;
				queryParam.HasGeometry = false;
				queryParam.ResultFields = new string[] { expression };
				recordset = datasetVector.Query(queryParam);

				// A null recordset or zero records counts as invalid, so a dataset with no records
				// also gives false. If Query throws, the error is logged and the result stays
				// true.
				if (recordset == null || recordset.RecordCount == 0)
				{
					isvalide = false;
				}
			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			// Runs after the try/catch, so the recordset is released on every path.
			CommonToolkit.ReleaseRecordset(ref recordset);
			return isvalide;
		}

		/// <summary>
		/// 获得表达式字符串
		/// </summary>
		/// <param name="theme3D"></param>
		/// <param name="theme3DType"></param>
		/// <returns></returns>
		private string ThemeExpression(Theme3D theme3D, Theme3DType theme3DType)
		{
			string strThemeExpression = string.Empty;
			try
			{
				if (theme3D != null)
				{
					// Only unique, range and label themes carry a single expression. Graph, custom
					// or a null theme give an empty string.
					switch (theme3DType)
					{
						case Theme3DType.Unique:
							Theme3DUnique unique = theme3D as Theme3DUnique;
							strThemeExpression = unique.UniqueExpression;
							break;
						case Theme3DType.Range:
							Theme3DRange range = theme3D as Theme3DRange;
							strThemeExpression = range.RangeExpression;
							break;
						case Theme3DType.Label:
							Theme3DLabel label = theme3D as Theme3DLabel;
							strThemeExpression = label.LabelExpression;
							break;
						default:
							break;
					}
				}
			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return strThemeExpression;
		}

		/// <summary>
		/// 取消制作专题图
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// TreeView鼠标双击预制专题图
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_treeViewType_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.OK;
				BuildTheme();
				this.Close();
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// listview鼠标双击预制专题图
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_listViewThemeTemplate_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.OK;
				BuildTheme();
				this.Close();
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// TreeView项的选择，查询选择项目的专题图
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_treeViewType_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				// Changing the node changes the type used by the default build, template lookup
				// and Manage. The list is then refilled and its default item selected.
				this.m_currentType = this.m_params[e.Node];
				FillListView(e.Node);

				this.m_listViewThemeTemplate.SelectedItems.Clear();
				this.m_listViewThemeTemplate.Items[0].Selected = true;
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 对专题图模板进行管理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_uiButtonManage_Click(object sender, EventArgs e)
		{
			try
			{
				// An empty root path means the type has no template folder, and the manager is not
				// opened.
				string themeTemplatFilePath = _Theme3DToolkit.GetTemplateFilePathRoot(this.m_currentType);

				if (themeTemplatFilePath != string.Empty)
				{
					_FormTemplateManager formTemplatManager = new _FormTemplateManager();
					formTemplatManager.TemplateFolderPath = themeTemplatFilePath;
					formTemplatManager.FormText = GetSuitableTitle(m_currentType);
					formTemplatManager.IsVisibleAppoint = true;
					formTemplatManager.ImageSize = new Size(64, 48);
					// The closed handler reloads the list, so templates added or removed in the
					// manager show up after it closes.
					formTemplatManager.FormClosed += new FormClosedEventHandler(formTemplatManager_FormClosed);
					formTemplatManager.ShowDialog();
				}
			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 专题图管理框体关闭
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void formTemplatManager_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				// Refills from the still-selected node and reselects the default item, because the
				// earlier selection may point to a deleted template.
				FillListView(this.m_treeViewType.SelectedNode);
				this.m_listViewThemeTemplate.SelectedItems.Clear();
				this.m_listViewThemeTemplate.Items[0].Selected = true;
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 获得相应的"专题图"管理框体标题
		/// </summary>
		/// <param name="theme3DType"></param>
		/// <returns></returns>
		private string GetSuitableTitle(Theme3DType theme3DType)
		{
			// Types outside the five listed leave the title empty.
			string title = "";
			try
			{
				switch (theme3DType)
				{
					case Theme3DType.Unique:
						title = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DUniqueTemplateTitle;
						break;
					case Theme3DType.Range:
						title = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DRangeTemplateTitle;
						break;
					case Theme3DType.Label:
						title = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DLabelTemplateTitle;
						break;
					case Theme3DType.Graph:
						title = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DGraphTemplateTitle;
						break;
					case Theme3DType.Custom:
						title = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DCustomTemplateTitle;
						break;
				}
			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return title;
		}
	}
}
