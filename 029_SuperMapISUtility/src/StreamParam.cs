/*
 * Plain [Serializable] request, result and data-return types. None implements ISerializable, so
 * the runtime serializes their fields directly.
 */
namespace SuperMap.IS.Utility
{
    using System;
    using System.Security.Permissions;

    [Serializable]
    public class StreamParam
    {
        public int TraceOriginID;
        public string DirectionField;
        public DataReturnOption ResultLineOption;
        public NetworkParams NetworkParams;
    }

    [Serializable]
    public class StreamResult
    {
        public bool Succeed;
        public string Message;
        public int[] ArcIDs;
        public DataResult ResultLineData;
    }

    [Serializable]
    public class DataReturnOption
    {
        /// <summary>
        /// Gives each new option a dataset name made of "T" and the 8-character random name from
        /// Path.GetRandomFileName, minus its extension. That makes 9 characters in all, and the
        /// name always begins with a letter.
        /// </summary>
        public DataReturnOption()
        {
            this.Dataset = "T" + System.IO.Path.GetFileNameWithoutExtension(System.IO.Path.GetRandomFileName());
        }

        /// <summary>
        /// Keeps the source's dataset name unless it is null or empty, in which case a fresh random
        /// name is made as in the default constructor.
        /// </summary>
        public DataReturnOption(DataReturnOption option)
        {
            if (!string.IsNullOrEmpty(option.Dataset))
            {
                this.Dataset = option.Dataset;
            }
            else
            {
                this.Dataset = "T" + System.IO.Path.GetFileNameWithoutExtension(System.IO.Path.GetRandomFileName());
            }
            this.MaxRecordCount = option.MaxRecordCount;
            this.OverwriteIfExists = option.OverwriteIfExists;
            this.ReturnMode = option.ReturnMode;
        }

        public DataReturnMode ReturnMode;
        public string Dataset;
        public bool OverwriteIfExists;
        public int MaxRecordCount;
    }

    [Serializable]
    public class DataResult
    {
        public bool Succeed;
        public string Message;
        public DataReturnOption ReturnOption;
        public string Dataset;
        public Recordset Recordset;
        public int ActualRecordCount;
    }
}
