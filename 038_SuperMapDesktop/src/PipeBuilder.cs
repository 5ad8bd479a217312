/*
 * Derives 3D pipe-fitting symbols for a pipe network in three stages driven by Build:
 * PipeFieldsCreator.CreatePipeFields runs first, UpdateDatasetPoint3DFieldValue then chooses a
 * symbol and marker rotation for every node from the lines that meet it, and
 * UpdateDatasetLine3DFieldValue writes the pipe line symbol ID into the line symbol field. Each
 * stage runs only if the previous one succeeded. Progress from the stages is rescaled into one
 * sequence raised through Stepped, 0–30, 30–80 and 80–100, and a listener setting Cancel on the
 * raised arguments stops the running stage. m_currentPercent and m_handledPercent are shared by
 * the stages and reset around each one.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace.SpatialAnalyst;

namespace SuperMap.Desktop
{
    internal class PipeBuilder
    {
		/// <summary>
		/// Radian and degree factors: 90 * DTOR gives π/2 and π/2 * RTOD gives 90.
		/// </summary>
		private const double RTOD = 180 / Math.PI;
		private const double DTOR = Math.PI / 180;
        /// <summary>
        /// Lines touching the node being processed; PickNodeToLine disposes their geometries and
        /// refills the list for each node, and the point update empties it at the end.
        /// </summary>
        private List<Network3DLineInfo> m_selectedNetwork3DLines = null;
		private PipeBuildParam m_setting = null;
		/// <summary>
		/// 计算进度
		/// </summary>
		private int m_currentPercent = 0;
		/// <summary>
		/// 处理中进度
		/// </summary>
		private int m_handledPercent = 0;
		/// <summary>
		/// 进度改变事件
		/// </summary>
		public event SteppedEventHandler Stepped;
		/// <summary>
		/// 触发进度改变事件
		/// </summary>
		/// <param name="args"></param>
		protected virtual void OnStepped(SteppedEventArgs args)
		{
			// With no subscribers or null arguments nothing is raised, so the arguments' Cancel
			// stays unset.
			if (args != null && Stepped != null)
			{
				Stepped(this, args);
			}
		}

		/// <summary>
		/// 参数设置类
		/// </summary>
		public PipeBuildParam Setting
		{
			get
			{
				return m_setting;
			}
		}


		/// <summary>
		/// 初始化
		/// </summary>
		/// <param name="setting"></param>
		public PipeBuilder(PipeBuildParam setting)
        {
			// The setting is kept as given without checks; Build and both update methods read the
			// dataset and field names from it.
			this.m_setting = setting;
		}


		/// <summary>
		/// 初始化
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="nodeIDField"></param>
		/// <param name="fNodeIDField"></param>
		/// <param name="tNodeIDField"></param>
		public PipeBuilder(DatasetVector dataset, string nodeIDField, string fNodeIDField, string tNodeIDField)
		{
			m_setting = new PipeBuildParam(dataset, nodeIDField, fNodeIDField, tNodeIDField);
		}


		/// <summary>
		/// 开始构建拓扑连线的符号
		/// </summary>
		public bool Build()
		{
			// Stays false unless a stage reports success; an exception is logged as a stack trace
			// and the last assigned result is returned.
			bool isSucceed = false;
			try
			{
				PipeFieldsCreator creator = new PipeFieldsCreator(this.m_setting);
				creator.Stepped += new SteppedEventHandler(creator_Stepped);
				try
				{
					// Starts the field stage's progress mapping from zero so values left by an
					// earlier run do not suppress its first report.
					ResetPercent();
					isSucceed = creator.CreatePipeFields();
				}
				finally
				{
					// Runs even if CreatePipeFields throws; a new delegate for the same method and
					// target removes the earlier subscription, because delegate removal compares
					// target and method.
					ResetPercent();
					creator.Stepped -= new SteppedEventHandler(creator_Stepped);
				}

				if (isSucceed)
				{
					// Nodes are updated before lines, and each later stage is skipped once one
					// returns false.
					isSucceed = UpdateDatasetPoint3DFieldValue();
				}
				if (isSucceed)
				{
					isSucceed = UpdateDatasetLine3DFieldValue();
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return isSucceed;
		}

		private void ResetPercent()
		{
			m_currentPercent = 0;
			m_handledPercent = 0;
		}

		/// <summary>
		/// 字段的创建器Stepped事件
		/// </summary>
		private void creator_Stepped(object sender, SteppedEventArgs e)
		{
			// Maps the field stage's 0–100 into 0–30 and reports only when the whole-number result
			// changes: Percent 50 gives 15, and 51 gives 15.3, truncated to 15, so it is not
			// reported again.
			m_currentPercent = (int)(e.Percent * 0.3);
			if(m_currentPercent != m_handledPercent)
			{
				m_handledPercent = m_currentPercent;
				var steppedArgs = new SteppedEventArgs(m_handledPercent, TimeSpan.Zero, NetworkAnalystResources.String_Msg_PipeBuildCreatingFields, e.Message, string.Empty);
				OnStepped(steppedArgs);
				// A Cancel set by this class's listener is passed back so the creator can stop.
				e.Cancel = steppedArgs.Cancel;
			}
		}

        /// <summary>
        /// 更新数据集Line3D属性 
        /// </summary>
        /// <returns></returns>
        public bool UpdateDatasetLine3DFieldValue()
        {
            bool isSucceed = false;
            DatasetVector dt = this.m_setting.Dataset;
            try
            {
                // nValveID holds the pipe line symbol ID from the settings, not a valve value; it
                // is what gets written into the line symbol field.
                int nValveID = this.m_setting.PipeSymbolSetting.PipeLineSymbolID;
                int nLineSymbolIDIndex = dt.FieldInfos.IndexOf(m_setting.PipeFieldsSetting.LineSymbolIDField);
				// If the line symbol field is missing, nothing is written and false is returned,
				// which makes Build report failure.
				if (nLineSymbolIDIndex >= 0)
				{
					ResetPercent();
					// Subscribed only for this call so dataset progress is rescaled to 80–100; the
					// finally block unsubscribes even after an exception.
					dt.Stepped += datasetEdge_Stepped;
					isSucceed = dt.UpdateField(nLineSymbolIDIndex, nValveID, "");
				}
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
			finally
			{
				ResetPercent();
				dt.Stepped -= datasetEdge_Stepped;
			}
            return isSucceed;
        }

		private void datasetEdge_Stepped(object sender, SteppedEventArgs e)
		{
			// Maps the dataset's 0–100 into 80–100: Percent 50 gives 90 and 100 gives 100; an
			// unchanged value is not reported again.
			m_currentPercent = (int)(e.Percent * 0.2) + 80;
			if(m_currentPercent != m_handledPercent)
			{
				SteppedEventArgs args = null;
				m_handledPercent = m_currentPercent;
				args = new SteppedEventArgs(m_handledPercent, TimeSpan.Zero, NetworkAnalystResources.String_Msg_PipeBuildUpdatingValue, e.Message, string.Empty);
				this.OnStepped(args);

				// A cancel from the listener is forwarded to the dataset's own arguments.
				if (args.Cancel)
				{
					e.Cancel = true;                   
				}
			}
		}

        /// <summary>
        /// 更新数据集point3D属性
        /// </summary>
        /// <returns></returns>
        public bool UpdateDatasetPoint3DFieldValue()
        {
            bool isSucceed = false;
            try
            {
                // Set when a listener cancels; the loop then stops after finishing the current
                // record.
                bool bStop = false;
                double dValveValue = 0;

				// Field names that receive the symbol ID, rotation and scale of each node.
				PipeFieldsSetting fields = this.m_setting.PipeFieldsSetting;
                //调整符号角度时用到，true时会变成圆，，false与经纬度符合的情况下采用标准椭球体坐标转换
                bool bSphere = false;

                //拓扑连线
                m_selectedNetwork3DLines = new List<Network3DLineInfo>();
                // Nodes come from the child dataset; when there is none the loop is skipped and
                // the method returns false.
                DatasetVector dvNode = this.m_setting.Dataset.ChildDataset;
                if (dvNode != null)
                {
                   
                    SuperMap.Data.Recordset recordset = dvNode.GetRecordset(false, CursorType.Dynamic);
                    
                    // Template for every node's style: marker scale 2 on each axis, written out
                    // unchanged for all nodes.
                    PipeElementStyle deltet = new PipeElementStyle();
                    deltet.Marker3DScaleX = 2;
                    deltet.Marker3DScaleY = 2;
                    deltet.Marker3DScaleZ = 2;
                    
                    // Stays -1 when no valve field is configured or the name is not found, which
                    // later sends straight-through nodes to the duplex joint symbol.
                    int nValveIDIndex = -1;
                    if (!string.IsNullOrEmpty(this.m_setting.ValveField))
                    {
                        nValveIDIndex = dvNode.FieldInfos.IndexOf(this.m_setting.ValveField);
                    }

                    object objValveID = null;
                    GeoPoint3D point3d = null;
                    int nIndexAll = recordset.RecordCount;
                    int nIndexNo = 0;
                    int nPercent = 0;
                    SteppedEventArgs args = null;
                    recordset.MoveFirst();
                    // Edits are collected by the batch editor and submitted by editor.Update after
                    // the loop, including when a cancel breaks out early.
                    Recordset.BatchEditor editor = recordset.Batch;
                    editor.MaxRecordCount = 1000;
                    editor.Begin();
                    // One unit direction per connected line, rebuilt for each node and read by the
                    // switch below.
                    List<Vector3d> arrvector31 = new List<Vector3d>();
                   
                    while (!recordset.IsEOF)
                    {
                        // A fresh style per node from the template; PickNodeToLine then loads the
                        // lines whose from- or to-node equals this node's ID.
                        PipeElementStyle styleValue = new PipeElementStyle(deltet);
                           
                        // 拓扑连线
                        PickNodeToLine(recordset.GetInt32(this.m_setting.NodeIDField));

                        // The node's geometry is used as a GeoPoint3D whose X and Y, in degrees,
                        // set the rotation applied to each direction below.
                        point3d = recordset.GetGeometry() as GeoPoint3D;
                        arrvector31.Clear();
                        
                        // Every entry from PickNodeToLine is non-null, so arrvector31 ends with
                        // one vector per connected line and the switch can compare its count with
                        // the line count.
                        for (int i = 0; i < this.m_selectedNetwork3DLines.Count; i++)
                        {
                            Network3DLineInfo tptemp = this.m_selectedNetwork3DLines[i];
                            if (tptemp != null)
                            {
                                Vector3d vectemp = null;
                                GeoLine3D line3D = tptemp.geometry as GeoLine3D;
                                // Both branches take the first two vertices of the line's first
                                // part. For a line entering the node (bIsIn) the vector is vertex
                                // 0 minus vertex 1, for one leaving it is vertex 1 minus vertex 0,
                                // so for two-vertex lines both point from the node outward.
                                if (tptemp.bIsIn)
                                {
                                    if (line3D != null)
                                    {
                                        Point3Ds arrPoint3d = line3D[0];
                                        Point3D pointRemove = arrPoint3d[1];
                                        Point3D pointDelete = arrPoint3d[0];

                                        Vector3d vecRemove = null;
                                        Vector3d vecDelete = null;
                                        if (bSphere)
                                        {
                                            vecRemove = new Vector3d(pointRemove.X, pointRemove.Y, pointRemove.Z);
                                            vecDelete = new Vector3d(pointDelete.X, pointDelete.Y, pointDelete.Z);
                                        }
                                        else
                                        {
                                            // X and Y are turned from degrees into radians and
                                            // passed with Z to CaculatePipeSphericalToCartesian,
                                            // so the difference is taken between Cartesian
                                            // positions.
                                            vecRemove = Vector3d.CaculatePipeSphericalToCartesian(pointRemove.X * DTOR, pointRemove.Y * DTOR, pointRemove.Z);
                                            vecDelete = Vector3d.CaculatePipeSphericalToCartesian(pointDelete.X * DTOR, pointDelete.Y * DTOR, pointDelete.Z);
                                        }

                                        vectemp = new Vector3d(vecDelete.x - vecRemove.x,
                                            vecDelete.y - vecRemove.y,
                                            vecDelete.z - vecRemove.z);
                                        vectemp.Normalize();
                                    }
                                }
                                else
                                {
                                    if (line3D != null)
                                    {
                                        Point3Ds arrPoint3d = line3D[0];
                                        Point3D pointAdd = arrPoint3d[0];
                                        Point3D pointRemove = arrPoint3d[1];
                                        Vector3d vecAdd = null;
                                        Vector3d vecRemove = null;
                                        if (bSphere)
                                        {
                                            vecAdd = new Vector3d(pointRemove.X, pointRemove.Y, pointRemove.Z);
                                            vecRemove = new Vector3d(pointAdd.X, pointAdd.Y, pointAdd.Z);
                                        }
                                        else
                                        {
                                            vecAdd = Vector3d.CaculatePipeSphericalToCartesian(pointRemove.X * DTOR, pointRemove.Y * DTOR, pointRemove.Z);
                                            vecRemove = Vector3d.CaculatePipeSphericalToCartesian(pointAdd.X * DTOR, pointAdd.Y * DTOR, pointAdd.Z);
                                        }
                                        vectemp = new Vector3d(vecAdd.x - vecRemove.x, vecAdd.y - vecRemove.y, vecAdd.z - vecRemove.z);
                                        vectemp.Normalize();
                                    }
                                }
                                // A geometry that is not a GeoLine3D gives a default Vector3d
                                // here, keeping this line's slot in arrvector31.
                                if (vectemp == null)
                                {
                                    vectemp = new Vector3d();
                                }
                                // Rotates the direction by minus the node's X angle about (0, 1,
                                // 0) and then by its Y angle about (1, 0, 0), so each node's
                                // directions are compared in a frame set by that node's position.
                                if (!bSphere)
                                {
                                    vectemp =
                                        new Vector3d().FromAngleAxis(vectemp, -point3d.X * DTOR, new Vector3d(0, 1, 0));
                                    vectemp =
                                        new Vector3d().FromAngleAxis(vectemp, point3d.Y* DTOR, new Vector3d(1, 0, 0));
                                }
                                vectemp.Normalize();
                                arrvector31.Add(vectemp);
                            }
                        }
                        // Axes of the node's marker frame; the cases below fill vecX and vecY, and
                        // vecZ is rebuilt from them before conversion to angles.
                        Vector3d vecX = new Vector3d();
                        Vector3d vecY = new Vector3d();
                        Vector3d vecZ = new Vector3d();

                        // 以下按照vecX->vecY->vecZ这样的X、Y、Z轴依次递推旋转。
                        switch (this.m_selectedNetwork3DLines.Count)
                        {
                            // Two lines: a straight fitting (valve or duplex joint) or a knee.
                            case 2:
                                //2.1为二通
                                if (arrvector31.Count == 2)
                                {
                                    vecX = arrvector31[0].Normalize().Sub();
                                    vecY = arrvector31[1].Normalize();
                                }
                                //两条对等的拓扑连线，如果两个向量成180度（或者成0度）则是两级阀，否则为弯头。
                                double dDDT = vecX.DotProduct(vecY);
                                // The absolute dot product folds 0° and 180° together: dot -0.995
                                // gives about 5.7°, under 10, so the pair counts as straight; dot
                                // 0 gives 90° and a knee.
                                double dj = Math.Acos(Math.Abs(dDDT)) * RTOD;
                                if (Math.Abs(dj)<10)
                                {//二通(夹角小于10度)
                                    // Flattening Y to horizontal and setting X = Y × (0, 0, 1)
                                    // makes the later Z = X × Y point straight up, since Y has no
                                    // vertical part.
                                    vecY.z =0;
                                    Vector3d zAxis = new Vector3d(0, 0, 1);
                                    vecX = vecY.CrossProduct(zAxis);
                                    styleValue.MarkerSymbolID = this.m_setting.PipeSymbolSetting.ValveSymbolID;

                                    // The valve symbol set above survives only when the valve
                                    // field exists and its value parses as a number above 0; a
                                    // missing field or a null, non-numeric or non-positive value
                                    // selects the duplex joint symbol.
                                    if (nValveIDIndex >= 0)
                                    {
                                        objValveID = recordset.GetFieldValue(nValveIDIndex);
                                        if (objValveID != null)
                                        {
                                            if (double.TryParse(objValveID.ToString(), out dValveValue) && dValveValue > 0)
                                            {
                                                styleValue.MarkerSymbolID = this.m_setting.PipeSymbolSetting.ValveSymbolID;
                                            }
                                            else
                                            {// 如果不是阀，则为直通管
                                                styleValue.MarkerSymbolID = this.m_setting.PipeSymbolSetting.DuplexJointSymbolID;
                                            }
                                        }
                                        else
                                        {
                                            styleValue.MarkerSymbolID = this.m_setting.PipeSymbolSetting.DuplexJointSymbolID;
                                        }
                                    }
                                    else
                                    {
                                        styleValue.MarkerSymbolID = this.m_setting.PipeSymbolSetting.DuplexJointSymbolID;
                                    }
                                }
                                else
                                {
                                    if (dDDT > 0)
                                    {
                                        dj = 180 - dj;
                                    }
                                    // 否则为弯头
                                    styleValue.MarkerSymbolID = this.m_setting.PipeSymbolSetting.KneeJointSymbolID;
                                    // 重新计算Z和Y

                                    vecZ = vecX.CrossProduct(vecY);
                                    // For a knee, Z is the normal of the plane of the two lines
                                    // and Y is recomputed as Z × X, making Y perpendicular to X
                                    // while staying in that plane.
                                    vecZ.Normalize();
                                    vecY = vecZ.CrossProduct(vecX);
                                }
                                break;
                            // Three lines: always the tee symbol; the orientation is set only when
                            // there are exactly three directions.
                            case 3:
                                // 由于有些源数据搞得不精确，本来相交成某个夹角，但是由于这些数据的坐标和长度etc的因素，导致符号计算模糊。
                                // 还是靠大家的经验值解决这个问题，但不排斥用统计方法
                                // 3.1三通
                                styleValue.MarkerSymbolID = this.m_setting.PipeSymbolSetting.TeeJointSymbolID;
                                if (arrvector31.Count == 3)
                                {
                                    Vector3d vector0 = arrvector31[0];
                                    Vector3d vector1 = arrvector31[1];
                                    Vector3d vector2 = arrvector31[2];

                                    // Dot products under 0.3 in absolute value count as
                                    // perpendicular, about 72.5° to 107.5°; otherwise the pair is
                                    // treated as lying along one straight run.
                                    double ddj01 = vector0.DotProduct(vector1);
                                    double ddj02 = vector0.DotProduct(vector2);
                                    double ddj12 = vector1.DotProduct(vector2);
                                    // 认为为0的取值
                                    if (Math.Abs(ddj01) < 0.3)
                                    {
                                        // Example: vector0 (1,0,0), vector1 (0,1,0), vector2
                                        // (-1,0,0) give ddj01 0 and ddj02 -1, so the else below
                                        // runs with Y from vector0 and X from vector1.
                                        if (Math.Abs(ddj02) < 0.3)
                                        {
                                            // 180的
                                            ddj02 = Math.Acos(ddj02) * RTOD;
                                            // In this and the two branches below, Y takes one
                                            // direction and X another after Normalize().Sub(); Z =
                                            // X × Y and then X = Y × Z leave X perpendicular to Y.
                                            vecY = vector1.Normalize();
                                            vecX = vector0.Normalize().Sub();
                                            vecZ = vecX.CrossProduct(vecY);
                                            vecZ.Normalize();
                                            vecX = vecY.CrossProduct(vecZ);
                                        }
                                        else
                                        {
                                            // 180的
                                            ddj12 = Math.Acos(ddj12) * RTOD;
                                            vecY = vector0.Normalize();
                                            vecX = vector1.Normalize().Sub();
                                            vecZ = vecX.CrossProduct(vecY);
                                            vecZ.Normalize();
                                            vecX = vecY.CrossProduct(vecZ);
                                        }
                                    }
                                    // 所以为ddj12的是90的
                                    else
                                    {
                                        ddj12 = Math.Acos(ddj12) * RTOD;
                                        vecY = vector0.Normalize();
                                        vecX = vector2.Normalize().Sub();
                                        vecZ = vecX.CrossProduct(vecY);
                                        vecZ.Normalize();
                                        vecX = vecY.CrossProduct(vecZ);
                                    }
                                    //上面的判断是从ddj01、ddj02、ddj12中特殊值开始考虑的，但是实际数据中，夹角可能只有80多度，或者只有90多度，
                                    //导致符号出来的会有倾斜，不垂直于地面。
                                    //也可以采用取最大值，然后大于350度/小于10度视为0度（180度)，然后大于80度小于100度视为90度这样的方法
                                }
                                break;
                            // Four lines: always the cross symbol.
                            case 4:
                                //4.1四通
                                styleValue.MarkerSymbolID = this.m_setting.PipeSymbolSetting.CrossJointSymbolID;
                                if (arrvector31.Count == 4)
                                {//Z垂直地面，但是还是用了改进法规约向量，由于vecX和vecY可能不完全正交
                                    Vector3d vector0 = arrvector31[0];
                                    Vector3d vector1 = arrvector31[1];
                                    Vector3d vector2 = arrvector31[2];

                                    // X is the first direction and Y the second when their dot
                                    // product is under 0.3 in absolute value, otherwise the third;
                                    // the fourth direction is not read.
                                    double ddj01 = vector0.DotProduct(vector1);
                                    double ddj02 = vector0.DotProduct(vector2);
                                    // 这种情况下，元素为一条直线的点上
                                    vecX = vector0;
                                    if (Math.Abs(ddj01) < 0.3)
                                    {
                                        // 认为成直线的向量
                                        vecY = vector1.Normalize();
                                    }
                                    else
                                    {
                                        vecY = vector2.Normalize();
                                    }
                                }
                                break;
                            // Nodes with no line, one line, or five or more get the undefined
                            // symbol and, since the rotation step needs more than one line, keep
                            // the template's rotation.
                            case 1:
                            default:
                                styleValue.MarkerSymbolID = this.m_setting.PipeSymbolSetting.UndefinedSymbolID;
                                break;
                        }

                        // Z is rebuilt as X × Y so the three axes form the frame handed to
                        // ToEulerAnglesXYZ; the radian angles are negated and turned into degrees
                        // for the marker rotation fields.
                        if (this.m_selectedNetwork3DLines.Count > 1)
                        {
							//投影到不是经纬度的场景应该也按照这种计算旋转模型，，
							//只有现在的管网环境下，没有投影到非经纬度的场景，所以直接用真实对象做旋转了
							// 经纬度标准状态下计算旋转矩阵，然后转到欧拉角
                            vecZ = vecX.CrossProduct(vecY);
                            vecZ.Normalize();
                            Vector3d vecRotate = ToEulerAnglesXYZ(vecX, vecY, vecZ);

                            styleValue.Marker3DRotateX = -vecRotate.x * RTOD;
                            styleValue.Marker3DRotateY = -vecRotate.y * RTOD;
                            styleValue.Marker3DRotateZ = -vecRotate.z * RTOD;
                        }
                        // Every node record gets all seven values written, including the template
                        // scales and, for nodes with one line or none, the template rotation.
                        recordset.SetFieldValue(fields.MarkerSymbolIDField, styleValue.MarkerSymbolID);
                        recordset.SetFieldValue(fields.Marker3DRotateXField, styleValue.Marker3DRotateX);
                        recordset.SetFieldValue(fields.Marker3DRotateYField, styleValue.Marker3DRotateY);
                        recordset.SetFieldValue(fields.Marker3DRotateZField, styleValue.Marker3DRotateZ);
                        recordset.SetFieldValue(fields.Marker3DScaleXField, styleValue.Marker3DScaleX);
                        recordset.SetFieldValue(fields.Marker3DScaleYField, styleValue.Marker3DScaleY);
                        recordset.SetFieldValue(fields.Marker3DScaleZField, styleValue.Marker3DScaleZ);
                            
                        nIndexNo++;
                        // Maps node progress into 30–80: node 250 of 1000 gives 0.25 × 50 + 30 =
                        // 42.5, truncated to 42. Unlike the other stages this reports on every
                        // record, repeated values included.
                        nPercent = (int)((nIndexNo * 1.0 / nIndexAll) * 50) + 30;
						args = new SteppedEventArgs(nPercent, TimeSpan.Zero, NetworkAnalystResources.String_Msg_PipeBuildUpdatingValue, string.Format(NetworkAnalystResources.String_Msg_PipeBuildHandling, nIndexNo, nIndexAll), string.Empty);
                        this.OnStepped(args);

                        if (args.Cancel)
                        {
                            bStop = true;                   
                        }

                        point3d.Dispose();
                        point3d = null;

                        // Success is set after each completed record, so an empty node dataset
                        // leaves it false and a cancel turns it back to false before leaving the
                        // loop.
                        if (!bStop)
                        {
                            isSucceed = true;
                        }
                        else
                        {
                            isSucceed = false;
                            break;
                        }

                        recordset.MoveNext();
                    }
                    // Submits the batched edits, reached both at EOF and after a cancel.
                    editor.Update();
                    recordset.Dispose();
                }

                // Releases the line geometries still held from the last node.
                this.m_selectedNetwork3DLines.ForEach(r =>
                {
                    if(r.geometry!=null)
                    {
                        r.geometry.Dispose();
                    }
                });
                this.m_selectedNetwork3DLines.Clear();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isSucceed;
        }

        /// <summary>
        /// 点选取线段
        /// </summary>
        /// <param name="nNodeID"></param>
        /// <returns></returns>
        private int PickNodeToLine(int nNodeID)
		{
			// Disposes the previous node's line geometries before clearing, since the list holds
			// them.
			this.m_selectedNetwork3DLines.ForEach(r =>
			{
				if (r.geometry != null)
				{
					r.geometry.Dispose();
				}
			});
			this.m_selectedNetwork3DLines.Clear();

			int nCount = 0;
			// Selects lines whose from- or to-node field equals nNodeID; with fields named F and T
			// and node 12 the filter reads F=12 or T=12.
			string strQueryFilter = string.Format("{0}={1} or {2}={3}", m_setting.FNodeField, nNodeID, m_setting.TNodeField, nNodeID);

			using (Recordset recordsetQuery = m_setting.Dataset.Query(strQueryFilter, CursorType.Dynamic))
			{
				nCount = recordsetQuery.RecordCount;
				recordsetQuery.MoveFirst();
				Network3DLineInfo lineInfo = null;
				while (!recordsetQuery.IsEOF)
				{
					lineInfo = new Network3DLineInfo();
					lineInfo.geometry = recordsetQuery.GetGeometry();
					lineInfo.nID = lineInfo.geometry.ID;
					lineInfo.nFNode = recordsetQuery.GetInt32(this.m_setting.FNodeField);
					lineInfo.nTNode = recordsetQuery.GetInt32(this.m_setting.TNodeField);


					// bIsIn is cleared when this node is not the line's to-node, marking a line
					// that leaves the node; otherwise it keeps Network3DLineInfo's default.
					if (lineInfo.nTNode != nNodeID)
					{
						lineInfo.bIsIn = false;
					}
					this.m_selectedNetwork3DLines.Add(lineInfo);
					recordsetQuery.MoveNext();
				}
			}
			// The query's record count, equal to the number of lines added; the caller in this
			// class ignores it.
			return nCount;
		}
        /// <summary>
        /// 视图矩阵转欧拉角的方法
        /// </summary>
        /// <param name="vecX"></param>
        /// <param name="vecY"></param>
        /// <param name="vecZ"></param>
        /// <returns></returns>
        private Vector3d ToEulerAnglesXYZ(Vector3d vecX, Vector3d vecY, Vector3d vecZ)
        {
            // Reads angles for an X-Y-Z rotation order from the components of the three axes.
            // Example: X (1,0,0), Y (0,1,0), Z (0,0,1) give all zeros; X (0,1,0), Y (-1,0,0), Z
            // (0,0,1) give ax 0, ay 0 and az = atan2(-1, 0) = -π/2.
            double ax = 0;
            double ay = 0;
            double az = 0;

            // Math.Asin returns values in [-π/2, π/2], so the first branch covers every X.z
            // strictly between -1 and 1.
            ay = Math.Asin(vecX.z);
            if (ay < +Math.PI / 2.0)
            {
                if (ay > -Math.PI / 2.0)
                {
                    ax = Math.Atan2(-vecY.z, vecZ.z);
                    az = Math.Atan2(-vecX.y, vecX.x);

                    return new Vector3d(ax, ay, az);
                }

                // At ay = -π/2 the X and Z angles cannot be separated, so Z is fixed at 0 and X is
                // derived from vecY alone; the else branch handles ay = π/2 the same way with the
                // opposite sign.
                double thaX = Math.Atan2(vecY.x, vecY.y);
                az = 0.0;
                ax = az - thaX;

                return new Vector3d(ax, ay, az);
            }
            else
            {
                double thaX = Math.Atan2(vecY.x, vecY.y);
                az = 0.0;
                ax = thaX - az;

                return new Vector3d(ax, ay, az);
            }
        }
    }
}
