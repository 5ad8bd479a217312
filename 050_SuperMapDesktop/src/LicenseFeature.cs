/*
 * Turns one feature element of license-manager XML into a LicenseFeature. It keeps the feature
 * only if it is a usable trial license of type HASP-SL-AdminMode with a feature id of at least
 * 65400, and returns null for anything else. Start and end times are counted in seconds from
 * 1970-01-01. CopyFrom and AreEquals work on the same five fields that FormXml fills.
 */
using System;

using System.Xml;

namespace SuperMap.Desktop
{
    internal class LicenseFeature
    {
        public int FeatrueID = 0;

        /// <summary>
        /// Copies all five fields, and other must not be null.
        /// </summary>
        public void CopyFrom(LicenseFeature other)
        {
            this.FeatrueID = other.FeatrueID;
            this.TypeName = other.TypeName;
            this.LastDesTimeSpan = other.LastDesTimeSpan;
            this.StartTime = other.StartTime;
            this.EndTime = other.EndTime;
        }


        /// <summary>
        /// Compares field by field and stops at the first mismatch. A null argument, or a null
        /// TypeName on this object, throws.
        /// </summary>
        public bool AreEquals(LicenseFeature feature)
        {
            if (this.FeatrueID != feature.FeatrueID)
            {
                return false;
            }

            if (!this.TypeName.Equals(feature.TypeName))
            {
                return false;
            }

            if(!this.LastDesTimeSpan.Equals(feature.LastDesTimeSpan))
            {
                return false;
            }

            if(!this.StartTime.Equals(feature.StartTime))
            {
                return false;
            }

            if (!this.EndTime.Equals(feature.EndTime))
            {
                return false;
            }

            return true;
        }

        public static LicenseFeature FormXml(string xml)
        {
            LicenseFeature license = new LicenseFeature();

            XmlDocument doc = new XmlDocument();
            // A null resolver keeps LoadXml from fetching external DTDs or entities that the text
            // refers to.
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            XmlNode rootNode = doc.FirstChild;

            XmlNode node = rootNode.SelectSingleNode("featureid");
            // If the featureid element is missing, node is null and this read throws out of
            // FormXml. A non-numeric id instead leaves FeatrueID at 0, and the feature is rejected
            // below.
            string text = node.InnerText;

            try
            {
                license.FeatrueID = System.Convert.ToInt32(node.InnerText);
            }
            catch
            { }

            //连硬件的featurid小于65400
            if (license.FeatrueID < 65400)
            {
                return null;
            }

            // Each flag starts as true, so a missing or unreadable element rejects the feature.
            // The text is read as a byte: "0" is false, "1" to "255" is true, and anything else
            // keeps true.
            bool locked = true;
            try
            {
                node = rootNode.SelectSingleNode("locked");
                locked = System.Convert.ToBoolean(System.Convert.ToByte(node.InnerText));
            }
            catch
            { }

            bool disabled = true;
            try
            {
                node = rootNode.SelectSingleNode("disabled");
                disabled = System.Convert.ToBoolean(System.Convert.ToByte(node.InnerText));
            }
            catch
            { }

            bool expired = true;
            try
            {
                node = rootNode.SelectSingleNode("expired");
                expired = System.Convert.ToBoolean(System.Convert.ToByte(node.InnerText));
            }
            catch
            { }

            bool unusable = true;
            try
            {
                node = rootNode.SelectSingleNode("unusable");
                unusable =System.Convert.ToBoolean(System.Convert.ToByte(node.InnerText));
            }
            catch
            { }

            
            try
            {
                node = rootNode.SelectSingleNode("typename");
                license.TypeName = node.InnerText;
            }
            catch
            { }

            if(locked||disabled||expired||unusable)
            {
                return null;
            }

            if (!license.TypeName.Equals("HASP-SL-AdminMode"))
            {
                return null;
            }

            //检查licensetype
            node = rootNode.SelectSingleNode("licenserestrictions/license_type");
            // A missing license_type element leaves node null and throws. The comparison with
            // trial ignores case.
            text = node.InnerText;
            if (!text.Equals("trial", StringComparison.CurrentCultureIgnoreCase))
            {
                return null;
            }

            ulong total_time = 0;
            node = rootNode.SelectSingleNode("licenserestrictions/total_time");
            if (node != null)
            {
                text = node.InnerText;
                
                // TryParse sets total_time to 0 on failure, so unreadable text gives a zero span
                // and EndTime stays DateTime.MaxValue. For example, "3600" gives a one-hour span.
                if(ulong.TryParse(text,out total_time))
                {
                    license.LastDesTimeSpan = new TimeSpan(0, 0, (int)total_time);
                }
                else
                {
                    license.LastDesTimeSpan = TimeSpan.Zero;
                }

                node = rootNode.SelectSingleNode("licenserestrictions/time_start");
                ulong startTimeSeconds = 0;

                if (node != null && (!unusable) && (!expired )&& (!disabled ))
                {

                    text = node.InnerText;
                    // Example: a start of 86400 with a total of 3600 gives StartTime 1970-01-02
                    // 00:00 and EndTime 1970-01-02 01:00. A start of 0 keeps MinValue and
                    // MaxValue.
                    if ((ulong.TryParse(text, out startTimeSeconds))&&startTimeSeconds!=0)
                    {
                        license.StartTime = Hasp_Start_Time.AddSeconds(startTimeSeconds);

                        if(total_time!=0)
                        {
                            license.EndTime = Hasp_Start_Time.AddSeconds(startTimeSeconds);
                            license.EndTime = license.EndTime.AddSeconds(total_time);
                        }
                    }
                }
            }

            return license;
        }

        public string TypeName = string.Empty;

        public TimeSpan LastDesTimeSpan = TimeSpan.Zero;

        public DateTime StartTime = DateTime.MinValue;

        public DateTime EndTime = DateTime.MaxValue;

        /// <summary>
        /// This value is created with Unspecified kind, so the derived times carry no UTC marker.
        /// </summary>
        public static readonly DateTime Hasp_Start_Time = new DateTime(1970, 1, 1);
    }
}
