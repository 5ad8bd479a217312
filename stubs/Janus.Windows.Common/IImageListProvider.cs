// Stand-in for Janus.Windows.Common.IImageListProvider: marks an object that a tip takes its images from.
namespace Janus.Windows.Common
{
    public interface IImageListProvider
    {
    }
}
