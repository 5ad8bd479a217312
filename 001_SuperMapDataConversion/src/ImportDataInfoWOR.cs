/*
 * Holds the map-name and dataset-name tables for importing a workspace file, with both
 * dictionaries stored on the ImportSettingWOR passed in. The constructor puts fresh dictionaries
 * on that setting and fills them from two native arrays. The DatasetNames and MapNames getters
 * therefore return the same objects the setting holds, and the setters merge values into them
 * instead of replacing them. After ClearHandle drops the setting reference, every member throws
 * ObjectDisposedException. Bounds always returns an empty rectangle, and TargetName always returns
 * an empty string.
 */
using System;
using System.Collections.Generic;
namespace SuperMap.Data.Conversion
{
    public class ImportDataInfoWOR : ImportDataInfo
    {
        /// <summary>
        /// This doubles as the disposed marker: null means ClearHandle has run.
        /// </summary>
        private ImportSettingWOR m_importSettingWOR;
        /// <summary>
        /// Updates only keys already in destDict: each takes srcDict's value, or string.Empty if
        /// srcDict lacks the key, and keys found only in srcDict are dropped. Example: dest {a:"x",
        /// b:"y"} with src {a:"p", c:"q"} becomes {a:"p", b:""}.
        /// </summary>
        private void CopyDictionary(Dictionary<string, string> destDict, Dictionary<string, string> srcDict)
        {
            // Passing the same dictionary as both arguments leaves it untouched.
            if (!object.ReferenceEquals(destDict, srcDict))
            {
                // The keys are copied to an array first, so the loop can write into destDict
                // without enumerating its key collection at the same time.
                string[] destKeys = new string[destDict.Keys.Count];
                destDict.Keys.CopyTo(destKeys, 0);
                for (int i = 0; i < destKeys.Length; i++)
                {
                    string key = destKeys[i];
                    if (srcDict.ContainsKey(key))
                    {
                        destDict[key] = srcDict[key];
                    }
                    else
                    {
                        destDict[key] = string.Empty;
                    }
                }
            }
        }
        internal unsafe ImportDataInfoWOR(ImportSettingWOR importSettingWOR, string sourceFile, OGDC.ao* mapNames, OGDC.ao* datasetNames)
            : base()
        {
            this.m_importSettingWOR = importSettingWOR;
            this.m_sourceFile = sourceFile;
            // This replaces any dictionaries already on the setting, so earlier names stored there
            // are discarded.
            this.m_importSettingWOR.m_mapNames = new Dictionary<string, string>();
            this.m_importSettingWOR.m_datasetNames = new Dictionary<string, string>();
            base.UGArrayToDictionary(this.m_importSettingWOR.m_mapNames, mapNames);
            base.UGArrayToDictionary(this.m_importSettingWOR.m_datasetNames, datasetNames);
        }
        internal void ClearHandle()
        {
            this.m_importSettingWOR = null;
        }
        public override Rectangle2D Bounds
        {
            get
            {
                if (this.m_importSettingWOR == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoWOR", RS.GetString(RS.HasDisposed));
                }
                return new Rectangle2D(0.0, 0.0, 0.0, 0.0);
            }
        }
        public override string SourceFile
        {
            get
            {
                if (this.m_importSettingWOR == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoWOR", RS.GetString(RS.HasDisposed));
                }
                return this.m_sourceFile;
            }
        }
        public override string TargetName
        {
            get
            {
                if (this.m_importSettingWOR == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoWOR", RS.GetString(RS.HasDisposed));
                }
                return string.Empty;
            }
            // The assigned value is ignored; only the disposed check runs.
            set
            {
                if (this.m_importSettingWOR == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoWOR", RS.GetString(RS.HasDisposed));
                }
            }
        }
        public Dictionary<string, string> DatasetNames
        {
            get
            {
                ImportSettingWOR importSettingWOR = this.m_importSettingWOR;
                if (importSettingWOR == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoWOR", RS.GetString(RS.HasDisposed));
                }
                return importSettingWOR.m_datasetNames;
            }
            set
            {
                ImportSettingWOR importSettingWOR = this.m_importSettingWOR;
                if (importSettingWOR == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoWOR", RS.GetString(RS.HasDisposed));
                }
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                // The key set stays as it was built from the native array; only the values change.
                this.CopyDictionary(importSettingWOR.m_datasetNames, value);
            }
        }
        public Dictionary<string, string> MapNames
        {
            get
            {
                ImportSettingWOR importSettingWOR = this.m_importSettingWOR;
                if (importSettingWOR == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoWOR", RS.GetString(RS.HasDisposed));
                }
                return importSettingWOR.m_mapNames;
            }
            set
            {
                ImportSettingWOR importSettingWOR = this.m_importSettingWOR;
                if (importSettingWOR == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoWOR", RS.GetString(RS.HasDisposed));
                }
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                this.CopyDictionary(importSettingWOR.m_mapNames, value);
            }
        }
    }
}
