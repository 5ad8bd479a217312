// Stand-in for the native engine core's UGC.UGFileType (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGFileType
    {
        internal enum EmType
        {
        FileBmp,
        FileJpg,
        FileWmf,
        FileEps,
        FilePdf,
        FileEmf,
        FileTif,
        FilePng,
        FileGif,
        FileWebP,
        // The layout part names the same codes in short.
        BMP = FileBmp,
        JPG = FileJpg,
        PDF = FilePdf,
        TIF = FileTif,
        PNG = FilePng,
        }
    }
}
