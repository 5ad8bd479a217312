// Stand-in for the native engine core's UGC.UGNetworkAnalyst (part 027): plain, no native engine behind it; building fails.
using System;

namespace UGC
{
    internal unsafe struct UGNetworkAnalyst
    {
        internal static int UGNetworkAnalyst_CreateAdjMatrix(UGNetworkAnalyst* p0) { return 0; }
        internal static int UGNetworkAnalyst_CreateTRN(UGNetworkAnalyst* p0) { return 0; }
        internal static void UGNetworkAnalyst_DeleteTRN(UGNetworkAnalyst* p0) { }
    }
}
