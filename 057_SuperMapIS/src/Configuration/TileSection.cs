/*
 * Custom configuration section with two child elements, wmsTileSetting and wfsTileSetting, each
 * stored in the base property bag under its own XML element name.
 */
namespace SuperMap.IS.Configuration
{
   using System.Configuration;

   /// <summary>
   /// 概要说明：自定义节点实现类
   /// </summary>
   public class TileSection : ConfigurationSection
   {
      /// <summary>
      /// WMS元素
      /// </summary>
      [ConfigurationProperty("wmsTileSetting")]
      public WmsTileElement wmsTileSetting
      {
         get
         {
            // When the element is absent from config, ConfigurationSection returns an element
            // whose properties carry their default values.
            return (WmsTileElement)base["wmsTileSetting"];
         }
         set
         {
            base["wmsTileSetting"] = value;
         }
      }

      [ConfigurationProperty("wfsTileSetting")]
      public WfsTileElement wfsTileSetting
      {
         get
         {
            return (WfsTileElement)base["wfsTileSetting"];
         }
         set
         {
            base["wfsTileSetting"] = value;
         }
      }
   }
}
