/*
 * Configuration element for WFS tile settings: a feature URL, a type name and a version, each
 * mapped to a same-named XML attribute and stored in the base ConfigurationElement property bag.
 */
namespace SuperMap.IS.Configuration
{
   using System.Configuration;

   /// <summary>
   /// 概要说明：自定义属性实现类
   /// </summary>
   public class WfsTileElement : ConfigurationElement
   {
      /// <summary>
      /// 区别于属性集合中的Key,由CLR内部使用以标识
      /// </summary>
      [ConfigurationProperty("getFeatureUrl", DefaultValue = "http://localhost/IS/WebServices/wfs.ashx?map=World")]
      public string getFeatureUrl
      {
         get
         {
            // When the attribute is omitted, the getter returns the DefaultValue declared in
            // ConfigurationProperty.
            return (string)base["getFeatureUrl"];
         }
         set
         {
            base["getFeatureUrl"] = value;
         }
      }
      [ConfigurationProperty("typeName", DefaultValue = "World@world")]
      public string typeName
      {
         get
         {
            return (string)base["typeName"];
         }
         set
         {
            base["typeName"] = value;
         }
      }

      [ConfigurationProperty("version", DefaultValue = "1.0.0")]
      public string version
      {
         get
         {
            return (string)base["version"];
         }
         set
         {
            base["version"] = value;
         }
      }

   }
}
