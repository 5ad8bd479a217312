// Stand-in for the native engine core's functions that part 054 calls: plain, each gives the empty or failed answer.
using System;
using UGC;

internal static unsafe partial class Module1
{
    internal static void delete(void* p0) { }
    // The batch's cache count lives in the native data operation; without it nothing is kept.
    internal static int byh(UGDataOperation* p0) { return 0; }
    internal static void byg(UGDataOperation* p0, int p1) { }
    internal static int cac(UGModelNode* p0, UGModelNode* p1, double p2) { return 0; }
    internal static int cac(UGModelSkeleton* p0, double p1) { return 0; }
    internal static void* cdq(UGRoot3D* p0) { return null; }
    internal static int ccb(void* p0, UGModelNode* p1, double p2, double p3, UGModelNode* p4) { return 0; }
    internal static int cce(UGModelNode* p0, UGModelNode* p1, byte p2, double p3) { return 0; }
    internal static int ccf(UGModelNode* p0, UGModelNode* p1) { return 0; }
    internal static int ccg(UGModelNode* p0, UGModelNode* p1, double p2, NormalComputeMode p3) { return 0; }
    internal static int cch(UGModelNode* p0, UGModelNode* p1) { return 0; }
    internal static int cdt(UGModelNode* p0, UGModelNode* p1) { return 0; }
    internal static int cdu(UGModelNode* p0, UGModelNode* p1) { return 0; }
    internal static int cdv(UGModelSkeleton* p0) { return 0; }
    internal static int cdw(UGModelSkeleton* p0) { return 0; }
    internal static int cdx(UGModelNode* p0, double p1, UGModelNode* p2, byte p3) { return 0; }
    internal static int ced(UGModelSkeleton* p0) { return 0; }
}
