/*
 * Exposes overlay analysis as static methods. Clip, Erase, Identity, Intersect, XOR, Union and
 * Update each have four overloads: geometry arrays with a tolerance, a dataset with geometries,
 * two recordsets, or two datasets. The public methods check only the first input for null and for
 * its dataset type. They then pass every argument, plus the matching UGOverlayMode, to one of four
 * internal helpers, so the work is shared by input shape rather than by mode. Clip, Erase,
 * Identity and Intersect accept Line, Point or Region sources, while XOR, Union and Update require
 * Region.
 */
namespace SuperMap.Analyst.SpatialAnalyst{
   using System;
   using System.Collections.Generic;
   using System.Text;
   using System.ComponentModel;
   using SuperMap.Data;
   using GeoCore;
   public static partial class OverlayAnalyst{
      /// <summary>
      /// License object obtained once by the static constructor; VerifyLicense also locks on it,
      /// and Monitor.Enter rejects null, so it must be set before that method runs.
      /// </summary>
      private static SuperMap.Data.License sm_license = null;
      /// <summary>
      /// Backing delegate for the Stepped event; it stays null until a handler is added, which is
      /// why OnStepped checks it before invoking.
      /// </summary>
      private static SteppedEventHandler m_stepped;

      /// <summary>
      /// Re-verifies the stored license while holding a lock on that same object, so concurrent
      /// callers verify one at a time; a non-zero code from Verify becomes a LicenseException whose
      /// message comes from License.GetErrorMessage.
      /// </summary>
      private static void VerifyLicense(){
         System.Threading.Monitor.Enter(sm_license);
         int result = sm_license.Verify();
         System.Threading.Monitor.Exit(sm_license);
         // The result is tested after the lock is released, so looking up the error message and
         // throwing happen outside the locked section.
         if (result != 0){
            string errMsg = SuperMap.Data.License.GetErrorMessage(result);
            throw (new LicenseException(typeof(SuperMap.Data.License), sm_license, errMsg));
         }
      }

      /// <summary>
      /// Runs once, before first use of any static member: it copies the product types from
      /// Toolkit.GetSpatialLicenses into a list and keeps the license returned by
      /// Toolkit.VerifyLicense for later checks.
      /// </summary>
      static OverlayAnalyst(){
         List<ProductType> types = new List<ProductType>();
         types.AddRange( Toolkit.GetSpatialLicenses() );
         sm_license = Toolkit.VerifyLicense( types.ToArray() );
      }

      /// <summary>
      /// Raises Stepped with a null sender because the class is static and has no instance to pass;
      /// with no handlers attached it does nothing.
      /// </summary>
      internal static void OnStepped(SteppedEventArgs args){
         if (m_stepped != null){
            m_stepped(null, args);
         }
      }

      /// <summary>
      /// Explicit accessors combine handlers into the one static delegate, so a handler added here
      /// receives every later OnStepped call until it is removed.
      /// </summary>
      public static event SteppedEventHandler Stepped{
         add{
            m_stepped += value;
         }
         remove{
            m_stepped -= value;
         }
      }

      /// <summary>
      /// Geometry-array form: neither array nor the tolerance is checked here, and the
      /// OverlayResult array comes straight from InternalGeometrysListOverlay in Clip mode.
      /// </summary>
      public static OverlayResult[] Clip(Geometry[] clipSourceGeometries, Geometry[] clipTargetGeometries, double tolerance){
         return InternalGeometrysListOverlay( clipSourceGeometries, clipTargetGeometries, tolerance, UGOverlayAnalyst.UGOverlayMode.Clip );
      }

      /// <summary>
      /// Clips a dataset by an in-memory geometry array into resultDataset; the bool from
      /// InternalGeometryListOverlay is returned unchanged.
      /// </summary>
      public static bool Clip(DatasetVector dataset, Geometry[] clipGeometries, DatasetVector resultDataset, OverlayAnalystParameter parameter){
         if (null == dataset){
            throw new ArgumentNullException( "dataset", RS.GetString( RS.ArgumentIsNull ) );
         }
         // Clip accepts Line, Point and Region sources. For example, a Region dataset passes,
         // while any other type throws ArgumentException naming "dataset" before the helper is
         // called.
         if (dataset.Type != DatasetType.Line && dataset.Type != DatasetType.Point && dataset.Type != DatasetType.Region){
            throw (new ArgumentException( RS.GetString( RS.UnsupportedType ), "dataset" ));
         }
         return InternalGeometryListOverlay( dataset, clipGeometries, resultDataset, parameter, UGOverlayAnalyst.UGOverlayMode.Clip );
      }

      /// <summary>
      /// Recordset form: the type check reads recordset.Dataset, so it tests the dataset behind the
      /// recordset.
      /// </summary>
      public static bool Clip(Recordset recordset, Recordset clipRecordset, DatasetVector resultDataset, OverlayAnalystParameter parameter){
         if (null == recordset){
            throw new ArgumentNullException( "recordset", RS.GetString( RS.ArgumentIsNull ) );
         }
         // A rejected type reports "dataset" as the parameter name, the same name the dataset
         // overloads use.
         if (recordset.Dataset.Type != DatasetType.Line && recordset.Dataset.Type != DatasetType.Point && recordset.Dataset.Type != DatasetType.Region){
            throw (new ArgumentException( RS.GetString( RS.UnsupportedType ), "dataset" ));
         }
         return InternalRecordsetOverlay( recordset, clipRecordset, resultDataset, parameter, UGOverlayAnalyst.UGOverlayMode.Clip );
      }

      /// <summary>
      /// Dataset-to-dataset form; only the source dataset is checked, while clipDataset,
      /// resultDataset and parameter reach InternalDatasetOverlay as given.
      /// </summary>
      public static bool Clip(DatasetVector dataset, DatasetVector clipDataset, DatasetVector resultDataset, OverlayAnalystParameter parameter){
         if (null == dataset){
            throw (new ArgumentNullException( "dataset", RS.GetString( RS.ArgumentIsNull ) ));
         }
         if (dataset.Type != DatasetType.Line && dataset.Type != DatasetType.Point && dataset.Type != DatasetType.Region){
            throw (new ArgumentException( RS.GetString( RS.UnsupportedType ), "dataset" ));
         }
         return InternalDatasetOverlay( dataset, clipDataset, resultDataset, parameter, UGOverlayAnalyst.UGOverlayMode.Clip );
      }

      /// <summary>
      /// Same flow as the geometry-array Clip; only the Erase mode handed to the helper differs.
      /// </summary>
      public static OverlayResult[] Erase(Geometry[] eraseSourceGeometries, Geometry[] eraseTargetGeometries, double tolerance){
         return InternalGeometrysListOverlay( eraseSourceGeometries, eraseTargetGeometries, tolerance, UGOverlayAnalyst.UGOverlayMode.Erase );
      }

      /// <summary>
      /// The null check runs first, so a null dataset throws ArgumentNullException rather than the
      /// type ArgumentException.
      /// </summary>
      public static bool Erase(DatasetVector dataset, Geometry[] eraseGeometries, DatasetVector resultDataset, OverlayAnalystParameter parameter){
         if (null == dataset){
            throw (new ArgumentNullException( "dataset", RS.GetString( RS.ArgumentIsNull ) ));
         }
         if (dataset.Type != DatasetType.Line && dataset.Type != DatasetType.Point && dataset.Type != DatasetType.Region){
            throw (new ArgumentException( RS.GetString( RS.UnsupportedType ), "dataset" ));
         }
         return InternalGeometryListOverlay( dataset, eraseGeometries, resultDataset, parameter, UGOverlayAnalyst.UGOverlayMode.Erase );
      }

      /// <summary>
      /// Recordset form of Erase; as with Clip, only the first recordset is checked for null and
      /// type.
      /// </summary>
      public static bool Erase(Recordset recordset, Recordset eraseRecordset, DatasetVector resultDataset, OverlayAnalystParameter parameter){
         if (null == recordset){
            throw (new ArgumentNullException( "recordset", RS.GetString( RS.ArgumentIsNull ) ));
         }
         if (recordset.Dataset.Type != DatasetType.Line && recordset.Dataset.Type != DatasetType.Point && recordset.Dataset.Type != DatasetType.Region){
            throw (new ArgumentException( RS.GetString( RS.UnsupportedType ), "dataset" ));
         }
         return InternalRecordsetOverlay( recordset, eraseRecordset, resultDataset, parameter, UGOverlayAnalyst.UGOverlayMode.Erase );
      }

      /// <summary>
      /// These checks are written out in each overload rather than shared, so a change to the
      /// accepted types must be repeated in every overload of a mode.
      /// </summary>
      public static bool Erase(DatasetVector dataset, DatasetVector eraseDataset, DatasetVector resultDataset, OverlayAnalystParameter parameter){
         if (null == dataset){
            throw (new ArgumentNullException( "dataset", RS.GetString( RS.ArgumentIsNull ) ));
         }
         if (dataset.Type != DatasetType.Line && dataset.Type != DatasetType.Point && dataset.Type != DatasetType.Region){
            throw (new ArgumentException( RS.GetString( RS.UnsupportedType ), "dataset" ));
         }
         return InternalDatasetOverlay( dataset, eraseDataset, resultDataset, parameter, UGOverlayAnalyst.UGOverlayMode.Erase );
      }

      /// <summary>
      /// Identity over geometry arrays; tolerance is the only tuning input, since this form takes
      /// no OverlayAnalystParameter.
      /// </summary>
      public static OverlayResult[] Identity(Geometry[] identitySourceGeometries, Geometry[] identityTargetGeometries, double tolerance){
         return InternalGeometrysListOverlay( identitySourceGeometries, identityTargetGeometries, tolerance, UGOverlayAnalyst.UGOverlayMode.Identity );
      }

      /// <summary>
      /// Identity keeps the Line, Point and Region rule used by Clip and Erase.
      /// </summary>
      public static bool Identity(DatasetVector dataset, Geometry[] identityGeometries, DatasetVector resultDataset, OverlayAnalystParameter parameter){
         if (null == dataset){
            throw (new ArgumentNullException( "dataset", RS.GetString( RS.ArgumentIsNull ) ));
         }
         if (dataset.Type != DatasetType.Line && dataset.Type != DatasetType.Point && dataset.Type != DatasetType.Region){
            throw (new ArgumentException( RS.GetString( RS.UnsupportedType ), "dataset" ));
         }
         return InternalGeometryListOverlay( dataset, identityGeometries, resultDataset, parameter, UGOverlayAnalyst.UGOverlayMode.Identity );
      }

      /// <summary>
      /// Recordset form of Identity; identityRecordset is passed on without a null or type check.
      /// </summary>
      public static bool Identity(Recordset recordset, Recordset identityRecordset, DatasetVector resultDataset, OverlayAnalystParameter parameter){
         if (null == recordset){
            throw (new ArgumentNullException( "recordset", RS.GetString( RS.ArgumentIsNull ) ));
         }
         if (recordset.Dataset.Type != DatasetType.Line && recordset.Dataset.Type != DatasetType.Point && recordset.Dataset.Type != DatasetType.Region){
            throw (new ArgumentException( RS.GetString( RS.UnsupportedType ), "dataset" ));
         }
         return InternalRecordsetOverlay( recordset, identityRecordset, resultDataset, parameter, UGOverlayAnalyst.UGOverlayMode.Identity );
      }

      /// <summary>
      /// Dataset form of Identity; the result is the helper's bool, with no extra handling here.
      /// </summary>
      public static bool Identity(DatasetVector dataset, DatasetVector identityDataset, DatasetVector resultDataset, OverlayAnalystParameter parameter){
         if (null == dataset){
            throw (new ArgumentNullException( "dataset", RS.GetString( RS.ArgumentIsNull ) ));
         }
         if (dataset.Type != DatasetType.Line && dataset.Type != DatasetType.Point && dataset.Type != DatasetType.Region){
            throw (new ArgumentException( RS.GetString( RS.UnsupportedType ), "dataset" ));
         }
         return InternalDatasetOverlay( dataset, identityDataset, resultDataset, parameter, UGOverlayAnalyst.UGOverlayMode.Identity );
      }

      /// <summary>
      /// Intersect over geometry arrays, with no argument checks before the helper.
      /// </summary>
      public static OverlayResult[] Intersect(Geometry[] intersectSourceGeometries, Geometry[] intersectTargetGeometries, double tolerance){
         return InternalGeometrysListOverlay( intersectSourceGeometries, intersectTargetGeometries, tolerance, UGOverlayAnalyst.UGOverlayMode.Intersect );
      }

      /// <summary>
      /// Intersect accepts the same three source types as Clip.
      /// </summary>
      public static bool Intersect(DatasetVector dataset, Geometry[] intersectGeometries, DatasetVector resultDataset, OverlayAnalystParameter parameter){
         if (null == dataset){
            throw (new ArgumentNullException( "dataset", RS.GetString( RS.ArgumentIsNull ) ));
         }
         if (dataset.Type != DatasetType.Line && dataset.Type != DatasetType.Point && dataset.Type != DatasetType.Region){
            throw (new ArgumentException( RS.GetString( RS.UnsupportedType ), "dataset" ));
         }
         return InternalGeometryListOverlay( dataset, intersectGeometries, resultDataset, parameter, UGOverlayAnalyst.UGOverlayMode.Intersect );
      }

      /// <summary>
      /// Recordset form of Intersect; the type error again names "dataset".
      /// </summary>
      public static bool Intersect(Recordset recordset, Recordset intersectRecordset, DatasetVector resultDataset, OverlayAnalystParameter parameter){
         if (null == recordset){
            throw (new ArgumentNullException( "recordset", RS.GetString( RS.ArgumentIsNull ) ));
         }
         if (recordset.Dataset.Type != DatasetType.Line && recordset.Dataset.Type != DatasetType.Point && recordset.Dataset.Type != DatasetType.Region){
            throw (new ArgumentException( RS.GetString( RS.UnsupportedType ), "dataset" ));
         }
         return InternalRecordsetOverlay( recordset, intersectRecordset, resultDataset, parameter, UGOverlayAnalyst.UGOverlayMode.Intersect );
      }

      /// <summary>
      /// Dataset form of Intersect, checked like the other Line, Point and Region modes.
      /// </summary>
      public static bool Intersect(DatasetVector dataset, DatasetVector intersectDataset, DatasetVector resultDataset, OverlayAnalystParameter parameter){
         if (null == dataset){
            throw (new ArgumentNullException( "dataset", RS.GetString( RS.ArgumentIsNull ) ));
         }
         if (dataset.Type != DatasetType.Line && dataset.Type != DatasetType.Point && dataset.Type != DatasetType.Region){
            throw (new ArgumentException( RS.GetString( RS.UnsupportedType ), "dataset" ));
         }
         return InternalDatasetOverlay( dataset, intersectDataset, resultDataset, parameter, UGOverlayAnalyst.UGOverlayMode.Intersect );
      }

      /// <summary>
      /// Like every geometry-array form, this applies no Region check here, so geometries of any
      /// kind reach the helper.
      /// </summary>
      public static OverlayResult[] XOR(Geometry[] xORSourceGeometries, Geometry[] xORTargetGeometries, double tolerance){
         return InternalGeometrysListOverlay( xORSourceGeometries, xORTargetGeometries, tolerance, UGOverlayAnalyst.UGOverlayMode.XOR );
      }

      /// <summary>
      /// XOR, Union and Update accept only Region datasets; for example, a Line dataset throws
      /// ArgumentException with the MustBeRegion message and parameter name "dataset.Type".
      /// </summary>
      public static bool XOR(DatasetVector dataset, Geometry[] xorGeometries, DatasetVector resultDataset, OverlayAnalystParameter parameter){
         if (null == dataset){
            throw (new ArgumentNullException( "dataset", RS.GetString( RS.ArgumentIsNull ) ));
         }
         if (dataset.Type != DatasetType.Region){
            throw (new ArgumentException( RS.GetString( RS.MustBeRegion ), "dataset.Type" ));
         }
         return InternalGeometryListOverlay( dataset, xorGeometries, resultDataset, parameter, UGOverlayAnalyst.UGOverlayMode.XOR );
      }

      /// <summary>
      /// Recordset form of XOR; the Region rule is tested on the recordset's dataset.
      /// </summary>
      public static bool XOR(Recordset recordset, Recordset xorRecordset, DatasetVector resultDataset, OverlayAnalystParameter parameter){
         if (null == recordset){
            throw (new ArgumentNullException( "recordset", RS.GetString( RS.ArgumentIsNull ) ));
         }
         // Here the parameter name is "recordset.Dataset.Type", whereas the Clip-family recordset
         // overloads report "dataset".
         if (recordset.Dataset.Type != DatasetType.Region){
            throw (new ArgumentException( RS.GetString( RS.MustBeRegion ), "recordset.Dataset.Type" ));
         }
         return InternalRecordsetOverlay( recordset, xorRecordset, resultDataset, parameter, UGOverlayAnalyst.UGOverlayMode.XOR );
      }

      /// <summary>
      /// Dataset form of XOR; xorDataset's type is not checked here.
      /// </summary>
      public static bool XOR(DatasetVector dataset, DatasetVector xorDataset, DatasetVector resultDataset, OverlayAnalystParameter parameter){
         if (null == dataset){
            throw (new ArgumentNullException( "dataset", RS.GetString( RS.ArgumentIsNull ) ));
         }
         if (dataset.Type != DatasetType.Region){
            throw (new ArgumentException( RS.GetString( RS.MustBeRegion ), "dataset.Type" ));
         }
         return InternalDatasetOverlay( dataset, xorDataset, resultDataset, parameter, UGOverlayAnalyst.UGOverlayMode.XOR );
      }

      /// <summary>
      /// Union over geometry arrays, handed to the helper in Union mode without checks.
      /// </summary>
      public static OverlayResult[] Union(Geometry[] unionSourceGeometries, Geometry[] unionTargetGeometries, double tolerance){
         return InternalGeometrysListOverlay( unionSourceGeometries, unionTargetGeometries, tolerance, UGOverlayAnalyst.UGOverlayMode.Union );
      }

      /// <summary>
      /// Union keeps the Region-only rule of XOR.
      /// </summary>
      public static bool Union(DatasetVector dataset, Geometry[] unionGeometries, DatasetVector resultDataset, OverlayAnalystParameter parameter){
         if (null == dataset){
            throw (new ArgumentNullException( "dataset", RS.GetString( RS.ArgumentIsNull ) ));
         }
         if (dataset.Type != DatasetType.Region){
            throw (new ArgumentException( RS.GetString( RS.MustBeRegion ), "dataset.Type" ));
         }
         return InternalGeometryListOverlay( dataset, unionGeometries, resultDataset, parameter, UGOverlayAnalyst.UGOverlayMode.Union );
      }

      /// <summary>
      /// Recordset form of Union, checked and reported like the XOR recordset form.
      /// </summary>
      public static bool Union(Recordset recordset, Recordset unionRecordset, DatasetVector resultDataset, OverlayAnalystParameter parameter){
         if (null == recordset){
            throw (new ArgumentNullException( "recordset", RS.GetString( RS.ArgumentIsNull ) ));
         }
         if (recordset.Dataset.Type != DatasetType.Region){
            throw (new ArgumentException( RS.GetString( RS.MustBeRegion ), "recordset.Dataset.Type" ));
         }
         return InternalRecordsetOverlay( recordset, unionRecordset, resultDataset, parameter, UGOverlayAnalyst.UGOverlayMode.Union );
      }

      /// <summary>
      /// Dataset form of Union; only the source dataset must be Region here.
      /// </summary>
      public static bool Union(DatasetVector dataset, DatasetVector unionDataset, DatasetVector resultDataset, OverlayAnalystParameter parameter){
         if (null == dataset){
            throw (new ArgumentNullException( "dataset", RS.GetString( RS.ArgumentIsNull ) ));
         }
         if (dataset.Type != DatasetType.Region){
            throw (new ArgumentException( RS.GetString( RS.MustBeRegion ), "dataset.Type" ));
         }
         return InternalDatasetOverlay( dataset, unionDataset, resultDataset, parameter, UGOverlayAnalyst.UGOverlayMode.Union );
      }

      /// <summary>
      /// Update over geometry arrays, handed to the helper in Update mode.
      /// </summary>
      public static OverlayResult[] Update(Geometry[] updateSourceGeometries, Geometry[] updateTargetGeometries, double tolerance){
         return InternalGeometrysListOverlay( updateSourceGeometries, updateTargetGeometries, tolerance, UGOverlayAnalyst.UGOverlayMode.Update );
      }

      /// <summary>
      /// Update also requires a Region source dataset.
      /// </summary>
      public static bool Update(DatasetVector dataset, Geometry[] updateGeometries, DatasetVector resultDataset, OverlayAnalystParameter parameter){
         if (null == dataset){
            throw (new ArgumentNullException( "dataset", RS.GetString( RS.ArgumentIsNull ) ));
         }
         if (dataset.Type != DatasetType.Region){
            throw (new ArgumentException( RS.GetString( RS.MustBeRegion ), "dataset.Type" ));
         }
         return InternalGeometryListOverlay( dataset, updateGeometries, resultDataset, parameter, UGOverlayAnalyst.UGOverlayMode.Update );
      }

      /// <summary>
      /// Recordset form of Update, with the same "recordset.Dataset.Type" parameter name on a type
      /// error.
      /// </summary>
      public static bool Update(Recordset recordset, Recordset updateRecordset, DatasetVector resultDataset, OverlayAnalystParameter parameter){
         if (null == recordset){
            throw (new ArgumentNullException( "recordset", RS.GetString( RS.ArgumentIsNull ) ));
         }
         if (recordset.Dataset.Type != DatasetType.Region){
            throw (new ArgumentException( RS.GetString( RS.MustBeRegion ), "recordset.Dataset.Type" ));
         }
         return InternalRecordsetOverlay( recordset, updateRecordset, resultDataset, parameter, UGOverlayAnalyst.UGOverlayMode.Update );
      }

      /// <summary>
      /// Dataset form of Update, the last Region-only overload; its checks match XOR and Union.
      /// </summary>
      public static bool Update(DatasetVector dataset, DatasetVector updateDataset, DatasetVector resultDataset, OverlayAnalystParameter parameter){
         if (null == dataset){
            throw new ArgumentNullException("dataset", RS.GetString(RS.ArgumentIsNull));
         }
         if (dataset.Type != DatasetType.Region){
            throw (new ArgumentException( RS.GetString( RS.MustBeRegion ), "dataset.Type" ));
         }
         return InternalDatasetOverlay( dataset, updateDataset, resultDataset, parameter, UGOverlayAnalyst.UGOverlayMode.Update );
      }

   }
}
