/*
 * Holds plain data types for the JavaScript-facing namespace and converts time-segment records
 * between them and the matching SuperMap.IS.Utility types. One class is just a set of public
 * boolean flags named after server events. TimeSegmentInfo and TimeSegment each have a static
 * ConvertFrom (Utility type to this namespace) and ConvertTo (the reverse). Both copy every field
 * one-to-one and return null for null input, so converting one way and back gives the same field
 * values. Nothing is shared between calls.
 */
using System;
using SuperMap.IS.JavaScript;
using JS = SuperMap.IS.JavaScript;
using NET= SuperMap.IS.Utility; 
namespace SuperMap.IS.JavaScript
{
/// <summary>
/// Every flag starts false, the bool default, and nothing in this document sets or reads them.
/// </summary>
public class ServerEventRegisted
{
    public bool distanceMeasuringRegisted;
    public bool areaMeasuringRegisted;
    public bool pathFindingRegisted;
    public bool queryingRegisted;
    public bool closestFacilityFindingRegisted;
    public bool distanceMeasuredRegisted;
    public bool areaMeasuredRegisted;
    public bool pathFoundRegisted;
    public bool queryCompletedRegisted;
    public bool closestFacilityFoundRegisted;
    public bool customEventRegisted;
}

     public sealed class TimeSegmentInfo 
     { 
          public  string TimeSegmentDatasetName = null; 
          public  string EdgeID = null; 
          public  string TimeSegmentClass = null; 
          public  Int32 TimeSegmentValue = 0; 
          public  string[] FTTimeSegmentField = null; 
          public  Int32[] FTTimeSegmentIndex = null; 
          public  string[] TFTimeSegmentField = null; 
          public  Int32[] TFTimeSegmentIndex = null; 
          public  Double LastUpdateTime = 0.0; 
     
          /// <summary>
          /// A null argument returns null instead of throwing, so callers must be ready for a null
          /// result. The fields are assigned straight across. The four array fields are not cloned
          /// here, so the new object gets whatever arrays the source hands back.
          /// </summary>
          public static TimeSegmentInfo ConvertFrom(NET.TimeSegmentInfo objectR)
          {
              if (null==objectR)
              {
                  return null;
              }
              TimeSegmentInfo objectJ = new TimeSegmentInfo();
              
              objectJ.TimeSegmentDatasetName = objectR.TimeSegmentDatasetName;
              objectJ.EdgeID = objectR.EdgeID;
              objectJ.TimeSegmentClass = objectR.TimeSegmentClass;
              objectJ.TimeSegmentValue = objectR.TimeSegmentValue;
              objectJ.FTTimeSegmentField = objectR.FTTimeSegmentField;
              objectJ.FTTimeSegmentIndex = objectR.FTTimeSegmentIndex;
              objectJ.TFTimeSegmentField = objectR.TFTimeSegmentField;
              objectJ.TFTimeSegmentIndex = objectR.TFTimeSegmentIndex;
              objectJ.LastUpdateTime = objectR.LastUpdateTime;
              return objectJ;
          }
           /// <summary>
           /// Mirrors ConvertFrom field for field. Any field added to either class must be added to
           /// both methods, or a round trip will quietly drop it.
           /// </summary>
           public static NET.TimeSegmentInfo ConvertTo(TimeSegmentInfo objectJ)
           {
              if (null == objectJ)
              {
                  return null;
              }
              NET.TimeSegmentInfo objectR = new NET.TimeSegmentInfo();
              
              objectR.TimeSegmentDatasetName = objectJ.TimeSegmentDatasetName;
              objectR.EdgeID = objectJ.EdgeID;
              objectR.TimeSegmentClass = objectJ.TimeSegmentClass;
              objectR.TimeSegmentValue = objectJ.TimeSegmentValue;
              objectR.FTTimeSegmentField = objectJ.FTTimeSegmentField;
              objectR.FTTimeSegmentIndex = objectJ.FTTimeSegmentIndex;
              objectR.TFTimeSegmentField = objectJ.TFTimeSegmentField;
              objectR.TFTimeSegmentIndex = objectJ.TFTimeSegmentIndex;
              objectR.LastUpdateTime = objectJ.LastUpdateTime;
              return objectR;
           }


    }

     public sealed class TimeSegment 
     { 
          public  Int32 SegmentValue = 0; 
          public  Int32[] TimeSegmentTable = null; 
     
          /// <summary>
          /// Follows the same null rule and straight field copy as TimeSegmentInfo.ConvertFrom.
          /// </summary>
          public static TimeSegment ConvertFrom(NET.TimeSegment objectR)
          {
              if (null==objectR)
              {
                  return null;
              }
              TimeSegment objectJ = new TimeSegment();
              
              objectJ.SegmentValue = objectR.SegmentValue;
              // The array is assigned as returned, with no element-by-element copy made here.
              objectJ.TimeSegmentTable = objectR.TimeSegmentTable;
              return objectJ;
          }
           /// <summary>
           /// Reverse of ConvertFrom. A null input gives a null result, and both fields are copied
           /// unchanged.
           /// </summary>
           public static NET.TimeSegment ConvertTo(TimeSegment objectJ)
           {
              if (null == objectJ)
              {
                  return null;
              }
              NET.TimeSegment objectR = new NET.TimeSegment();
              
              objectR.SegmentValue = objectJ.SegmentValue;
              objectR.TimeSegmentTable = objectJ.TimeSegmentTable;
              return objectR;
           }


    }
}
