/*
 * Carries the metadata of one uploaded item (size, directory flag, path and name) as a data
 * contract whose serialized member names and order are fixed by the DataMember attributes, with
 * the constructor filling all four in one step.
 */
using System.Runtime.Serialization;
namespace SuperMap.Desktop
{
    [DataContract]
    public  class UploadResponse
    {
        [DataMember(Name = "fileSize", Order = 0)]
        public double FileSize { get; set; }
        [DataMember(Name = "isDirectory", Order = 1)]
        public bool IsDirectory { get; set; }
        [DataMember(Name = "filePath", Order = 2)]
        public string FilePath {get;set;}
        [DataMember(Name = "fileName", Order =3)]
        public string FileName { get; set; }

        public UploadResponse(double fileSize, bool isDirectory, string filePath, string fileName)
        {
            FileSize = fileSize;
            IsDirectory = isDirectory;
            FilePath = filePath;
            FileName = fileName;
        }
    }
}
