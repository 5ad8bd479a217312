using Xunit;

namespace Tests.Support
{
    /// <summary>
    /// Tests that show windows run in this collection, alone: libgdiplus's font calls are not safe from two threads at once.
    /// </summary>
    [CollectionDefinition("Windows Forms", DisableParallelization = true)]
    public class WindowsForms
    {
    }
}
