// Stand-in for the native engine core's UGC.UGAnimationManager (part 044): plain, no native engine behind it; each call gives the empty answer.
namespace UGC
{
    internal unsafe struct UGAnimationManager
    {
        // The one native manager of the process, made on first demand and gone after Delete.
        private static UGAnimationManager* s_instance;
        internal static unsafe UGAnimationManager* GetInstance()
        {
            if (s_instance == null)
            {
                s_instance = (UGAnimationManager*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(UGAnimationManager));
            }
            return s_instance;
        }
        internal unsafe void Delete()
        {
            System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)s_instance);
            s_instance = null;
        }
        internal unsafe UGC.UGAnimationGroup* GetGroupByIndex(int p0) { return default; }
        internal unsafe int GetGroupCount() { return default; }
        internal unsafe int MoveGroup(int p0, int p1) { return default; }
        internal unsafe int MoveNext(int p0) { return default; }
        internal unsafe int MovePrev(int p0) { return default; }
        internal unsafe int SetPlayRange(int p0, int p1) { return default; }
        internal unsafe void BindMapEditorWnd(UGC.UGMapEditorWnd* p0) { }
        internal unsafe void BindSceneEditorWnd(UGC.UGSceneEditorWnd* p0) { }
        internal unsafe void Close() { }
        internal unsafe void DeleteAll() { }
        internal unsafe void Excute() { }
        internal unsafe void Pause() { }
        internal unsafe void Play() { }
        internal unsafe void Reset() { }
        internal unsafe void Stop() { }
        internal unsafe void UnbindAllMapEditorWnd() { }
        internal unsafe void UnbindAllSceneEditorWnd() { }
    }
}
