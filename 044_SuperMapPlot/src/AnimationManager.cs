using System;
using System.Collections.Generic;

namespace SuperMap.Plot
{
    /// <summary>
    /// Animation manager class, providing the animation group operations and animation group querying, animation window and the connection of its manager .
    /// </summary>
    /// <remarks> AnimationManager is used to manage animation groups.
    /// Only one animation manager exists in an application; it is obtained by Instance.
    /// AnimationManager provides playing, pausing, stopping and resetting of the animation groups.
    /// </remarks>
    public class AnimationManager : IDisposable
    {
        /// <summary>
        /// Animation group list
        /// </summary>
        private List<AnimationGroup> m_grouparray;

        /// <summary>
        /// grouped animation object pointer
        /// </summary>
        private static unsafe UGC.UGAnimationManager* m_pAnimationManager = null;

        /// <summary>
        /// grouped animation object
        /// </summary>
        private static AnimationManager m_pInterface;

        #region Constructor and Destructor Functions

        /// <summary>
        /// Constructor
        /// </summary>
        private AnimationManager()
        {
            // Group wrappers live here; GetGroupByIndex finds a group only if its wrapper was
            // added to this list.
            m_grouparray = new List<AnimationGroup>();
        }

        /// <summary>
        /// destructor
        /// </summary>
        ~AnimationManager()
        {
            Dispose(false);
        }

        /// <summary>
        /// Destroy the object, clearing member data and unmanagement data
        /// </summary>
        private void UnManageResource()
        {
            DisposeRes();
        }

        /// <summary>
        /// Destory the object,clearing,member data and unmanagement data
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                UnManageResource();
            }
            else
            {
                DisposeRes();
            }

        }

        /// <summary>
        /// Destory the object,clearing,member data and unmanagement data
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destory the object,clearing, member data and unmanagement data
        /// </summary>
        private unsafe void DisposeRes()
        {
            //Unmanaged resources
            if (m_pAnimationManager != null)
            {
                RemoveAllMapControl();
                // Playback is reset and map controls unbound before the native manager is closed,
                // since both calls go through m_pAnimationManager and need it still valid.
                Reset();

                UGC.UGAnimationManager* pAnimationManager = m_pAnimationManager;
                {
                    // Close precedes Delete; after Delete the static pointer is nulled so a later
                    // Instance call creates a new wrapper.
                    pAnimationManager->Close();
                    pAnimationManager->Delete();
                }

                // Clearing the static pointer is what lets Instance build a fresh manager after
                // disposal.
                m_pAnimationManager = null;
            }


            //Manage resources
            if (m_grouparray != null)
            {
                // Group disposal in turn disposes every animation wrapper each group holds.
                foreach (AnimationGroup group in m_grouparray)
                {
                    if (group != null)
                    {
                        group.Dispose();
                    }
                }

                m_grouparray.Clear();
                m_grouparray = null;
            }
        }

        /// <summary>
        /// Create the animation object of the given type
        /// </summary>
        /// <param name="type">animation type</param>
        /// <returns>animation object, null for unsupported types</returns>
        private AnimationGO CreateInterfaceAnimation(AnimationType type)
        {
            // Maps the enum to its managed wrapper type; any unlisted type returns null, so
            // callers must check.
            AnimationGO animation = null;
            switch (type)
            {
                case AnimationType.WayAnimation:
                    animation = new AnimationWay();
                    break;
                case AnimationType.BlinkAnimation:
                    animation = new AnimationBlink();
                    break;
                case AnimationType.AttribAnimation:
                    animation = new AnimationAttribute();
                    break;
                case AnimationType.ShowAnimation:
                    animation = new AnimationShow();
                    break;
                case AnimationType.RotateAnimation:
                    animation = new AnimationRotate();
                    break;
                case AnimationType.ScaleAnimation:
                    animation = new AnimationScale();
                    break;
                case AnimationType.GrowAnimation:
                    animation = new AnimationGrow();
                    break;
                default:
                    animation = null;
                    break;
            }

            return animation;
        }
        #endregion
        #region Animation event
        /// <summary>
        /// Animated playback past the event handler
        /// </summary>
        private AnimationPlayFinishHandler m_animationPlayFinish;

        /// <summary>
        /// Animation playback began to handle events
        /// </summary>
        private AnimationPlayBeginHandler m_animationPlayBegin;

        /// <summary>
        /// Animation added event handler
        /// </summary>
        private AnimationAddedHandler m_animationAdded;

        /// <summary>
        /// Animation removed event handler
        /// </summary>
        private AnimationRemovedHandler m_animationRemoved;

        /// <summary>
        /// Animation deleted event handler
        /// </summary>
        private AnimationDeletedHandler m_animationDeleted;

        /// <summary>
        /// Animation icon note change events
        /// </summary>
        private AnimationCaptionChangedHandler m_animationCaptionChanged;

        /// <summary>
        /// Animation group add an event
        /// </summary>
        private AnimationGroupAddedHandler m_animationGroupAdded;

        /// <summary>
        /// Animation group empty event
        /// </summary>
        private AnimationGroupClearedHandler m_animationGroupCleared;

        /// <summary>
        /// Animation group remove event handler
        /// </summary>
        private AnimationGroupDeletedHandler m_animationGroupDeleted;

        /// <summary>
        /// Animation group name change event handler
        /// </summary>
        private AnimationGroupCaptionChangedHandler m_animationGroupCaptionChanged;

        /// <summary>
        /// Animation play past incident
        /// </summary>
        /// <param name="event"></param>
        internal void SendFinishEvent(AnimationPlayFinishArgs @event)
        {
            // Copying the delegate to a local before the null check keeps a concurrent unsubscribe
            // from nulling it between check and call.
            AnimationPlayFinishHandler SendFinish = this.m_animationPlayFinish;
            if (SendFinish != null)
            {
                SendFinish(this, @event);
            }
        }

        /// <summary>
        /// Animation play incident in
        /// </summary>
        /// <param name="event"></param>
        internal void SendBeginEvent(AnimationPlayBeginArgs @event)
        {
            AnimationPlayBeginHandler SendBegin = this.m_animationPlayBegin;
            if (SendBegin != null)
            {
                SendBegin(this, @event);
            }
        }

        /// <summary>
        /// Animation add incident
        /// </summary>
        /// <param name="event"></param>
        internal void SendAnimationAddedEvent(AnimationAddedArgs @event)
        {
            AnimationAddedHandler SendAnimationAdded = this.m_animationAdded;
            if (SendAnimationAdded != null)
            {
                SendAnimationAdded(this, @event);
            }
        }

        /// <summary>
        /// Animation remove incident
        /// </summary>
        /// <param name="event"></param>
        internal void SendAnimationRemovedEvent(AnimationRemovedArgs @event)
        {
            AnimationRemovedHandler SendAnimationRemoved = this.m_animationRemoved;
            if (SendAnimationRemoved != null)
            {
                SendAnimationRemoved(this, @event);
            }
        }

        /// <summary>
        /// Animation deleted incident
        /// </summary>
        /// <param name="event"></param>
        internal void SendAnimationDeletedEvent(AnimationDeletedArgs @event)
        {
            AnimationDeletedHandler SendAnimationDeleted = this.m_animationDeleted;
            if (SendAnimationDeleted != null)
            {
                SendAnimationDeleted(this, @event);
            }
        }

        /// <summary>
        /// Animation note change incident
        /// </summary>
        /// <param name="event"></param>
        internal void SendAnimationCaptionChangedEvent(AnimationCaptionChangedArgs @event)
        {
            AnimationCaptionChangedHandler SendAnimationCaptionChanged = this.m_animationCaptionChanged;
            if (SendAnimationCaptionChanged != null)
            {
                SendAnimationCaptionChanged(this, @event);
            }
        }

        /// <summary>
        /// Animation group added the incident
        /// </summary>
        /// <param name="event"></param>
        internal void SendAnimationGroupAddedEvent(AnimationGroupAddedArgs @event)
        {
            AnimationGroupAddedHandler SendAnimationGroupAdded = this.m_animationGroupAdded;
            if (SendAnimationGroupAdded != null)
            {
                SendAnimationGroupAdded(this, @event);
            }
        }

        /// <summary>
        /// Animation group the incident deleted
        /// </summary>
        /// <param name="event"></param>
        internal void SendAnimationGroupDeletedEvent(AnimationGroupDeletedArgs @event)
        {
            AnimationGroupDeletedHandler SendAnimationGroupDeleted = this.m_animationGroupDeleted;
            if (SendAnimationGroupDeleted != null)
            {
                SendAnimationGroupDeleted(this, @event);
            }
        }

        /// <summary>
        /// Animation group the incident change mark
        /// </summary>
        /// <param name="event"></param>
        internal void SendAnimationGroupCaptionChangedEvent(AnimationGroupCaptionChangedArgs @event)
        {
            AnimationGroupCaptionChangedHandler SendAnimationGroupCaptionChanged = this.m_animationGroupCaptionChanged;
            if (SendAnimationGroupCaptionChanged != null)
            {
                SendAnimationGroupCaptionChanged(this, @event);
            }
        }

        /// <summary>
        /// Animation group the delete all the incidents
        /// </summary>
        /// <param name="event"></param>
        internal void SendAnimationGroupClearedEvent(EventArgs @event)
        {
            AnimationGroupClearedHandler SendAnimationGroupCleared = this.m_animationGroupCleared;
            if (SendAnimationGroupCleared != null)
            {
                SendAnimationGroupCleared(this, @event);
            }
        }

        /// <summary>
        /// Animation the animation play finish events 
        /// </summary>
        public event AnimationPlayFinishHandler AnimationPlayFinish
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Add and remove are Synchronized (locking on this instance), so subscriptions
                // from several threads do not lose handlers.
                m_animationPlayFinish += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_animationPlayFinish -= value;
            }
        }

        /// <summary>
        /// Cause the animation manager of the animation events playback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.SpecialName()]
        protected void raise_AnimationPlayFinish(object sender, AnimationPlayFinishArgs e)
        {
            AnimationPlayFinishHandler AnimationPlayFinishEvent = this.m_animationPlayFinish;
            if (AnimationPlayFinishEvent != null)
            {
                AnimationPlayFinishEvent(sender, e);
            }
        }


        /// <summary>
        /// Animation the animation event playing the begining
        /// </summary>
        public event AnimationPlayBeginHandler AnimationPlayBegin
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_animationPlayBegin += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_animationPlayBegin -= value;
            }
        }

        /// <summary>
        /// Cause the animation manager of the animation events playing the initial event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.SpecialName()]
        protected void raise_AnimationPlayBegin(object sender, AnimationPlayBeginArgs e)
        {
            AnimationPlayBeginHandler AnimationPlayBeginEvent = this.m_animationPlayBegin;
            if (AnimationPlayBeginEvent != null)
            {
                AnimationPlayBeginEvent(sender, e);
            }
        }

        /// <summary>
        /// Animation of the animation to add events
        /// </summary>
        public event AnimationAddedHandler AnimationAdded
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_animationAdded += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_animationAdded -= value;
            }
        }

        /// <summary>
        /// Throw the Animation Manager animation increase in events 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.SpecialName()]
        protected void raise_AnimationAdded(object sender, AnimationAddedArgs e)
        {
            AnimationAddedHandler AnimationAddedEvent = this.m_animationAdded;
            if (AnimationAddedEvent != null)
            {
                AnimationAddedEvent(sender, e);
            }
        }

        /// <summary>
        /// Animation deleted events
        /// </summary>
        public event AnimationRemovedHandler AnimationRemoved
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_animationRemoved += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_animationRemoved -= value;
            }
        }

        /// <summary>
        /// Throw the animation manager animation deleted incident
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.SpecialName()]
        protected void raise_AnimationRemoved(object sender, AnimationRemovedArgs e)
        {
            AnimationRemovedHandler AnimationRemovedEvent = this.m_animationRemoved;
            if (AnimationRemovedEvent != null)
            {
                AnimationRemovedEvent(sender, e);
            }
        }

        /// <summary>
        /// In animation deleted events
        /// </summary>
        public event AnimationDeletedHandler AnimationDeleted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_animationDeleted += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_animationDeleted -= value;
            }
        }

        /// <summary>
        /// Throw the animation manager from animation deleted incident
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.SpecialName()]
        protected void raise_AnimationDeleted(object sender, AnimationDeletedArgs e)
        {
            AnimationDeletedHandler AnimationDeletedEvent = this.m_animationDeleted;
            if (AnimationDeletedEvent != null)
            {
                AnimationDeletedEvent(sender, e);
            }
        }

        /// <summary>
        /// Animation note change event
        /// </summary>
        public event AnimationCaptionChangedHandler AnimationCaptionChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_animationCaptionChanged += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_animationCaptionChanged -= value;
            }
        }

        /// <summary>
        /// Cause the animation manager animation note change incident
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.SpecialName()]
        protected void raise_AnimationCaptionChanged(object sender, AnimationCaptionChangedArgs e)
        {
            AnimationCaptionChangedHandler AnimationCaptionChangedEvent = this.m_animationCaptionChanged;
            if (AnimationCaptionChangedEvent != null)
            {
                AnimationCaptionChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Animation groups added an event
        /// </summary>
        public event AnimationGroupAddedHandler AnimationGroupAdded
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_animationGroupAdded += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_animationGroupAdded -= value;
            }
        }

        /// <summary>
        /// Cause the animation manager of animation groups was added incident
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.SpecialName()]
        protected void raise_AnimationGroupAdded(object sender, AnimationGroupAddedArgs e)
        {
            AnimationGroupAddedHandler AnimationGroupAddedEvent = this.m_animationGroupAdded;
            if (AnimationGroupAddedEvent != null)
            {
                AnimationGroupAddedEvent(sender, e);
            }
        }

        /// <summary>
        /// Animation group the incident was cleared
        /// </summary>
        public event AnimationGroupClearedHandler AnimationGroupCleared
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_animationGroupCleared += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_animationGroupCleared -= value;
            }
        }

        /// <summary>
        /// Cause the animation manager of animation groups was cleared incident
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.SpecialName()]
        protected void raise_AnimationGroupCleared(object sender, EventArgs e)
        {
            AnimationGroupClearedHandler AnimationGroupClearedEvent = this.m_animationGroupCleared;
            if (AnimationGroupClearedEvent != null)
            {
                AnimationGroupClearedEvent(sender, e);
            }
        }

        /// <summary>
        /// Animation group the event is to remove
        /// </summary>
        public event AnimationGroupDeletedHandler AnimationGroupDeleted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_animationGroupDeleted += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_animationGroupDeleted -= value;
            }
        }

        /// <summary>
        /// Cause the animation manager of animation group to remove incident
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.SpecialName()]
        protected void raise_AnimationGroupDeleted(object sender, AnimationGroupDeletedArgs e)
        {
            AnimationGroupDeletedHandler AnimationGroupDeletedEvent = this.m_animationGroupDeleted;
            if (AnimationGroupDeletedEvent != null)
            {
                AnimationGroupDeletedEvent(sender, e);
            }
        }

        /// <summary>
        /// Animation group name event changes
        /// </summary>
        public event AnimationGroupCaptionChangedHandler AnimationGroupCaptionChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_animationGroupCaptionChanged += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_animationGroupCaptionChanged -= value;
            }
        }

        /// <summary>
        /// Cause the animation manager of animation group name change incident
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.SpecialName()]
        protected void raise_AnimationGroupCaptionChanged(object sender, AnimationGroupCaptionChangedArgs e)
        {
            AnimationGroupCaptionChangedHandler AnimationGroupCaptionChangedEvent = this.m_animationGroupCaptionChanged;
            if (AnimationGroupCaptionChangedEvent != null)
            {
                AnimationGroupCaptionChangedEvent(sender, e);
            }
        }
        #endregion


        #region Animation manager of public interface
        /// <summary>
        ///  Generation animation object pointer
        /// </summary>
        /// <returns>animation manager</returns>
        public static unsafe AnimationManager Instance()
        {
            // A new wrapper is built only while the native pointer is null, i.e. on first use or
            // after disposal; otherwise the existing wrapper is reused.
            if (m_pAnimationManager == null)
            {
                m_pInterface = new AnimationManager();
            }

            // The native singleton is fetched on every call, so the static pointer is refreshed
            // even when the wrapper already exists.
            m_pAnimationManager = UGC.UGAnimationManager.GetInstance();
            return m_pInterface;
        }

        /// <summary>
        /// Animation group plays 
        /// </summary>
        public unsafe void Play()
        {
            // Play, Stop, Pause, Reset and Excute act on all groups through the native manager and
            // dereference the static pointer with no null check, so Instance must be called first.
            m_pAnimationManager->Play();
        }

        /// <summary>
        /// The animation group is stopped
        /// </summary>
        public unsafe void Stop()
        {
            m_pAnimationManager->Stop();
        }

        /// <summary>
        /// Animation group suspended play
        /// </summary>
        public unsafe void Pause()
        {
            m_pAnimationManager->Pause();
        }

        /// <summary>
        /// Animation group reset
        /// </summary>
        public unsafe void Reset()
        {
            m_pAnimationManager->Reset();
        }

        /// <summary>
        /// Execute the animation actions
        /// </summary>
        public unsafe void Excute()
        {
            m_pAnimationManager->Excute();
        }

        /// <summary>
        /// Animation group of binding playback window
        /// </summary>
        /// <param name="pSceneControl">bind scene control</param>
        public unsafe void AddSceneControl(SuperMap.UI.SceneControl pSceneControl)
        {
            // Binds the scene control's native editor window through its ugcHandle; the control
            // must already have its native handle.
            m_pAnimationManager->BindSceneEditorWnd((UGC.UGSceneEditorWnd*)pSceneControl.ugcHandle);
        }

        /// <summary>
        /// Animation group removes bindings to all playback window
        /// </summary>
        public unsafe void RemoveAllSceneControl()
        {
            // Unbinds every scene window at once; there is no per-control unbind here.
            m_pAnimationManager->UnbindAllSceneEditorWnd();
        }

        /// <summary>
        /// Animation group of binding playback window
        /// </summary>
        /// <param name="pMapControl">bind map control</param>
        public unsafe void AddMapControl(SuperMap.UI.MapControl pMapControl)
        {
            m_pAnimationManager->BindMapEditorWnd((UGC.UGMapEditorWnd*)pMapControl.ugcHandle);
        }

        /// <summary>
        /// Animation group removes bindings to all playback window
        /// </summary>
        public unsafe void RemoveAllMapControl()
        {
            m_pAnimationManager->UnbindAllMapEditorWnd();
        }

        /// <summary>
        /// Query animation group the number of
        /// </summary>
        /// <param name="ipos"> querying location: start from 0 start counting</param>
        /// <returns> query for success then return to animation group pointer, query failure then return to empty</returns>
        public unsafe AnimationGroup GetGroupByIndex(int ipos)
        {
            // The native lookup runs first; a null result means no group at that zero-based
            // position.
            UGC.UGAnimationGroup* pAnimationGroup = m_pAnimationManager->GetGroupByIndex(ipos);
            if (pAnimationGroup == null)
            {
                return null;
            }

            // Group wrappers are matched by native pointer identity; a native group without a
            // wrapper here returns null.
            for (int i = 0; i < m_grouparray.Count; i++)
            {
                if (m_grouparray[i].m_pAnimationGroup == pAnimationGroup)
                {
                    return m_grouparray[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Query animation group number of surface
        /// </summary>
        /// <returns>If query succeed than return numberdate, if query failed return 0 </returns>
        public unsafe int GetGroupCount()
        {
            // Count is read from the native manager, not from m_grouparray.
            return m_pAnimationManager->GetGroupCount();
        }

        /// <summary>
        /// Clear all animation group
        /// </summary>
        public unsafe void DeleteAll()
        {
            // Native groups are deleted before their wrappers are disposed, and the cleared event
            // is raised only after the managed list is empty, so handlers see a consistent empty
            // state.
            m_pAnimationManager->DeleteAll();

            for (int i = 0; i < m_grouparray.Count; i++)
            {
                AnimationGroup group = m_grouparray[i];
                if (group != null)
                {
                    group.Dispose();
                }
            }

            m_grouparray.Clear();

            // The cleared event carries a plain EventArgs with no data.
            EventArgs @event = new EventArgs();
            AnimationGroupClearedHandler SendAnimationGroupCleared = this.m_animationGroupCleared;
            if (SendAnimationGroupCleared != null)
            {
                SendAnimationGroupCleared(this, @event);
            }
        }

        /// <summary>
        ///  Move the current animation group
        /// </summary>
        /// <param name="iGroupIndex">animation group index</param>
        /// <returns>success animation group move then return to true,fail animation group move then return to false</returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool MovePrev(int iGroupIndex)
        {
            byte moved;
            // Non-zero native result means the group moved one place earlier; zero means it did
            // not move, e.g. when it is already first.
            if (m_pAnimationManager->MovePrev(iGroupIndex) == 0)
            {
                moved = 0;
            }
            else
            {
                moved = 1;
            }

            return moved != 0;
        }

        /// <summary>
        ///  Next move the current animation group
        /// </summary>
        /// <param name="iGroupIndex">animation group index</param>
        /// <returns>Success then animation group moves next return to true, failed then animation group moves next the false</returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool MoveNext(int iGroupIndex)
        {
            byte moved;
            // Non-zero native result means the group moved one place later; zero means it did not
            // move.
            if (m_pAnimationManager->MoveNext(iGroupIndex) == 0)
            {
                moved = 0;
            }
            else
            {
                moved = 1;
            }

            return moved != 0;
        }


        /// <summary>
        /// Set the animation range of movement
        /// </summary>
        /// <param name="iStartGroup">start operation series of animation group number</param>
        /// <param name="iCount">count range</param>
        /// <returns>success animation range set for true, failure in animation the range of sites is not right 
        /// (if only the play is not correct, continuously to call this interface or animation manager playing would cause the remaining repetition)  
        /// range the animation group starting value, namely starting from 0 and maximum cannot exceed the number of animation group number .</returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool SetPlayRange(int iStartGroup, int iCount)
        {
            byte rangeSet;
            // Start is zero-based and start plus count may not exceed the group count; an invalid
            // range returns false.
            if (m_pAnimationManager->SetPlayRange(iStartGroup, iCount) == 0)
            {
                rangeSet = 0;
            }
            else
            {
                rangeSet = 1;
            }

            return rangeSet != 0;
        }

        /// <summary>
        /// Destory animation manager
        /// </summary>
        public void DeleteAnimationManager()
        {
            // Disposes the shared wrapper, which also closes and deletes the native manager; the
            // next Instance call builds a new one.
            if (m_pInterface != null)
            {
                m_pInterface.Dispose();
                m_pInterface = null;
            }
        }

        /// <summary>
        ///  Move the current animation group
        /// </summary>
        /// <param name="nGroupIndex">Integer, animation group index value</param>
        /// <param name="nTargetIndex">Integer, target index</param>
        /// <returns>Success animation group moved True, failure to move animation group False</returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool MoveGroup(int nGroupIndex, int nTargetIndex)
        {
            byte moved;
            // Both indexes are zero-based group positions; the native call decides validity and
            // zero means the move failed.
            if (m_pAnimationManager->MoveGroup(nGroupIndex, nTargetIndex) == 0)
            {
                moved = 0;
            }
            else
            {
                moved = 1;
            }

            return moved != 0;
        }

        #endregion


    }
}
