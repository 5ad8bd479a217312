/*
 * Checks 3D model geometry through native checks and reports either the first error found or a
 * pass/fail flag. ModelValidatorParameter holds seven switches, all on by default. They tell
 * Validator which checks to run and whether isolated points are repaired instead of reported.
 * Validator runs the enabled checks in a fixed order and stops at the first one that yields error
 * points or lines, returning them in a CheckResult, or null when none fail. IsValid and IsClosed
 * run the checks in check-only mode and reduce them to a bool, with IsClosed adding the border
 * check to IsValid's five. Every public entry first rejects a null model and a model whose native
 * handle is null.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
	/// <summary>
	/// 模型检查参数类。
	/// </summary>
	public class ModelValidatorParameter
	{
        /// <summary>
        /// Each flag turns on one step of ModelValidator.Validator, and the constructor sets all of
        /// them to true.
        /// </summary>
        bool bCheckIsolatedPoints;
        bool bConnectivity;
        bool bCheckIntersection;
        bool bCheckAmbiguousLine;
        bool bTriangleValidator;
        bool bBorderClosed;
        /// <summary>
        /// When true, Validator passes repair mode to the isolated point check and never reports
        /// isolated points. With the default of true, a model with stray points goes on to the next
        /// check instead of returning IsolatedPoint.
        /// </summary>
        bool bRepair;

        #region 构造函数
		/// <summary>
		/// 默认的构造函数，所有检查项均默认开启。
		/// </summary>
        public ModelValidatorParameter()
		{
            bCheckIsolatedPoints = true;
            bConnectivity = true;
            bCheckIntersection = true;
            bCheckAmbiguousLine = true;
            bTriangleValidator = true;
            bBorderClosed = true;
            bRepair = true;
		}

        #endregion

        #region 成员属性

        /// <summary>
        /// 获取或设置是否检查孤立点。
        /// </summary>
        public bool IsolatedPointChecked
        {
            get
            {
                return bCheckIsolatedPoints;
            }
            set
            {
                bCheckIsolatedPoints = value;
            }
        }

        /// <summary>
        /// 获取或设置是否进行拓扑处理。
        /// </summary>
        public bool ConnectivityProcessed
        {
            get
            {
                return bConnectivity;
            }
            set
            {
                bConnectivity = value;
            }
        }

        /// <summary>
        /// 获取或设置是否进行非共面的相交线检查。
        /// </summary>
        public bool NoncoplanarIntersectionChecked
        {
            get
            {
                return bCheckIntersection;
            }
            set
            {
                bCheckIntersection = value;
            }
        }

        /// <summary>
        /// 获取或设置是否进行线的重合检查。
        /// </summary>
        public bool AmbiguousLineChecked
        {
            get
            {
                return bCheckAmbiguousLine;
            }
            set
            {
                bCheckAmbiguousLine = value;
            }
        }

        /// <summary>
        /// 获取或设置是否进行三角形合法性检验。
        /// </summary>
        public bool TriangleProcessed
        {
            get
            {
                return bTriangleValidator;
            }
            set
            {
                bTriangleValidator = value;
            }
        }

        /// <summary>
        /// 获取或设置是否进行边界闭合检查。
        /// </summary>
        public bool BorderChecked
        {
            get
            {
                return bBorderClosed;
            }
            set
            {
                bBorderClosed = value;
            }
        }

        /// <summary>
        /// 获取或设置是否进行错误修正。
        /// </summary>
        public bool Repair
        {
            get
            {
                return bRepair;
            }
            set
            {
                bRepair = value;
            }
        }

        #endregion
	}

	/// <summary>
	/// 三维模型合法性检验类。
	/// </summary>
    public partial class ModelValidator
    {

        #region 辅助私有函数
        /// <summary>
        /// Runs the native connectivity check and maps its result, 0 to false and any other value
        /// to true. bOnlyCheck is passed as byte 1 or 0. IsClosed and IsValid pass true and treat
        /// false as invalid, while Validator passes false.
        /// </summary>
        unsafe static private bool ConnectivityValidator(GeoModel geoModel, bool bOnlyCheck)
        {
            // A null model is an argument error, and a null native handle is reported as a
            // disposed model, the same as in the public methods.
            if (geoModel == null)
            {
                throw (new ArgumentNullException("geoModel", RS.GetString(RS.ArgumentIsNull)));
            }
            if (geoModel.ugcHandle == null)
            {
                throw (new ObjectDisposedException("geoModel", RS.GetString(RS.HasDisposed)));
            }
            return (0 == UGC.UGGeometry3DAPI.Instance.CheckConnectivity((UGC.UGGeoModel*)geoModel.ugcHandle, (byte)(bOnlyCheck ? 1 : 0))) ? false : true;
        }

        /// <summary>
        /// Native triangle check with the same byte flag and the same 0-to-false mapping as
        /// ConnectivityValidator.
        /// </summary>
        unsafe static private bool TriangleValidator(GeoModel geoModel, bool bOnlyCheck)
        {
            if (geoModel == null)
            {
                throw (new ArgumentNullException("geoModel", RS.GetString(RS.ArgumentIsNull)));
            }
            if (geoModel.ugcHandle == null)
            {
                throw (new ObjectDisposedException("geoModel", RS.GetString(RS.HasDisposed)));
            }
            return (0 == UGC.UGGeometry3DAPI.Instance.CheckTriangles((UGC.UGGeoModel*)geoModel.ugcHandle, (byte)(bOnlyCheck ? 1 : 0))) ? false : true;

        }
        #endregion

        #region 公有接口函数
        /// <summary>
        /// 检查 3D 模型的合法性。
        /// </summary>
        /// <param name="geoModel">需要检查的 3D 模型。</param>
        /// <param name="parameter">检查三维模型合法性为参数。</param>
        /// <returns>检查结果。</returns>
        unsafe static public CheckResult Validator(GeoModel geoModel, ModelValidatorParameter parameter)
        {
            // Created before the guards but returned only when a check finds errors, and each time
            // it carries exactly one error type.
            CheckResult result = new CheckResult();

            if (geoModel == null)
            {
                throw (new ArgumentNullException("geoModel", RS.GetString(RS.ArgumentIsNull)));
            }

            if (geoModel.ugcHandle == null)
            {
                throw (new ObjectDisposedException("geoModel", RS.GetString(RS.HasDisposed)));
            }

            // Checks run in this order: isolated points, connectivity, noncoplanar intersection,
            // triangles, ambiguous lines, border. The first check that reports errors returns at
            // once, so the checks after it do not run.
            if (parameter.IsolatedPointChecked)
            {
                Point3D[] errorPoints = CheckIsolatedPoint(geoModel, parameter.Repair, false);
                // Isolated points are reported only in non-repair mode, and in repair mode the
                // points found do not stop validation. Example: Repair false and 3 points found
                // gives a result holding those 3 points with type IsolatedPoint.
                if (!parameter.Repair && errorPoints.Length > 0)
                {
                    result.SetErrorPoints(errorPoints);
                    result.SetErrorType(CheckErrorType.IsolatedPoint);

                    return result;
                }
            }


            if (parameter.ConnectivityProcessed)
            {
                // Its bool result is not used, so connectivity never ends validation here. It is
                // called with bOnlyCheck false, unlike in IsClosed and IsValid.
                ConnectivityValidator(geoModel, false);
            }

            if (parameter.NoncoplanarIntersectionChecked)
            {
                GeoLine3D[] errorLines;
                errorLines = CheckSelfIntersection(geoModel, false);
                if (errorLines.Length > 0)
                {
                    result.SetErrorLines(errorLines);
                    result.SetErrorType(CheckErrorType.NoncoplanarIntersection);

                    return result;
                }
            }


            if (parameter.TriangleProcessed)
            {
                // As with connectivity, the returned bool does not affect the outcome, and
                // bOnlyCheck is false.
                TriangleValidator(geoModel, false);
            }

            if (parameter.AmbiguousLineChecked)
            {
                GeoLine3D[] errorLines;
                errorLines = CheckAmbiguousLine(geoModel, false);
                if (errorLines.Length > 0)
                {
                    result.SetErrorLines(errorLines);
                    result.SetErrorType(CheckErrorType.AmbiguousLine);

                    return result;
                }
            }

            if (parameter.BorderChecked)
            {
                GeoLine3D[] errorLines;
                errorLines = CheckBorder(geoModel, false);
                if (errorLines.Length > 0)
                {
                    result.SetErrorLines(errorLines);
                    result.SetErrorType(CheckErrorType.Border);

                    return result;
                }
            }
            // Reached only when every enabled check passes, so null means no error was found and
            // callers must test for null before reading the result. With every flag false the
            // method always returns null.
            return null;
        }

        /// <summary>
        /// 判断是否为一个闭合模型。
        /// </summary>
        /// <param name="geoModel">需要检查的三维模型。</param>
        /// <returns>true 表示为一个闭合模型， false 为不是闭合模型。</returns>
        unsafe static public bool IsClosed(GeoModel geoModel)
        {
            if (geoModel == null)
            {
                throw (new ArgumentNullException("geoModel", RS.GetString(RS.ArgumentIsNull)));
            }
            if (geoModel.ugcHandle == null)
            {
                throw (new ObjectDisposedException("geoModel", RS.GetString(RS.HasDisposed)));
            }

            // Every check here runs in check-only mode (last argument or bOnlyCheck true), and the
            // first failure returns false.
            if (CheckIsolatedPoint(geoModel, false, true).Length > 0)
            {
                return false;
            }

            if (!ConnectivityValidator(geoModel, true))
            {
                return false;

            }
            if (CheckSelfIntersection(geoModel, true).Length > 0)
            {
                return false;
            }


            if (CheckAmbiguousLine(geoModel, true).Length > 0) 
            {
                return false;
            }


            if (!TriangleValidator(geoModel, true))
            {
                return false;
            }


            // The border check is the one step that IsClosed runs and IsValid does not.
            if (CheckBorder(geoModel, true).Length > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 判断一个 3D 模型是否为一个合法的模型。
        /// </summary>
        /// <param name="geoModel">被判断合法性的模型。</param>
        /// <returns>模型合法返回 true，不合法返回 false。</returns>
        unsafe static public bool IsValid(GeoModel geoModel)
        {
            if (geoModel == null)
            {
                throw (new ArgumentNullException("geoModel", RS.GetString(RS.ArgumentIsNull)));
            }
            if (geoModel.ugcHandle == null)
            {
                throw (new ObjectDisposedException("geoModel", RS.GetString(RS.HasDisposed)));
            }

            // Same sequence as IsClosed minus the border check, so a model with an open border can
            // still be reported as valid.
            if (CheckIsolatedPoint(geoModel, false, true).Length > 0)
            {
                return false;
            }

            if (!ConnectivityValidator(geoModel, true))
            {
                return false;
            }


            if (CheckSelfIntersection(geoModel, true).Length > 0)
            {
                return false;
            }

            if (CheckAmbiguousLine(geoModel, true).Length > 0) 
            {
                return false;
            }

            if (!TriangleValidator(geoModel, true))
            {
                return false;
            }


            return true;
        }
        #endregion
    }
}
