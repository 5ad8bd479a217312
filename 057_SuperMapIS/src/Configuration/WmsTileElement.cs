/*
 * Configuration element for WMS tile settings: map URL, layers, srs, format, background colour and
 * version, each mapped to a same-named XML attribute and stored in the base ConfigurationElement
 * property bag. Each getter returns the declared DefaultValue when its attribute is omitted.
 */
namespace SuperMap.IS.Configuration
{
   using System.Configuration;

   /// <summary>
   /// 概要说明：自定义属性实现类
   /// </summary>
   public class WmsTileElement : ConfigurationElement
   {
      /// <summary>
      /// 区别于属性集合中的Key,由CLR内部使用以标识
      /// </summary>
      [ConfigurationProperty("getMapUrl", DefaultValue = "http://localhost/IS/WebServices/wms.ashx?map=World")]
      public string getMapUrl
      {
         get
         {
            return (string)base["getMapUrl"];
         }
         set
         {
            base["getMapUrl"] = value;
         }
      }

      /// <summary>
      /// Defaults to an empty string, not null, when the attribute is absent.
      /// </summary>
      [ConfigurationProperty("layers", DefaultValue = "")]
      public string layers
      {
         get
         {
            return (string)base["layers"];
         }
         set
         {
            base["layers"] = value;
         }
      }

      /// <summary>
      /// Defaults to the literal string "none" when the attribute is absent.
      /// </summary>
      [ConfigurationProperty("srs", DefaultValue = "none")]
      public string srs
      {
         get
         {
            return (string)base["srs"];
         }
         set
         {
            base["srs"] = value;
         }
      }

      [ConfigurationProperty("format", DefaultValue = "Image/gif")]
      public string format
      {
         get
         {
            return (string)base["format"];
         }
         set
         {
            base["format"] = value;
         }
      }

      /// <summary>
      /// Empty by default; the value is kept as a raw string and is not parsed here.
      /// </summary>
      [ConfigurationProperty("bgColor", DefaultValue = "")]
      public string bgColor
      {
         get
         {
            return (string)base["bgColor"];
         }
         set
         {
            base["bgColor"] = value;
         }
      }

      [ConfigurationProperty("version", DefaultValue = "1.1.1")]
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
