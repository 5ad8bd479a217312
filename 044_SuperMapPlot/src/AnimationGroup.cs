using System;
using System.Collections.Generic;

namespace SuperMap.Plot
{
    /// <summary>
    /// Animtion group class, Providing a combination of animation  operation and animated query .
    /// </summary>
    public class AnimationGroup : IDisposable
    {

        #region Constructor and Destructor

        /// <summary>
        /// Native group this wrapper forwards to; it is only set from outside this file, and
        /// DisposeRes nulls it without freeing it, so the native side keeps ownership.
        /// </summary>
        internal unsafe UGC.UGAnimationGroup* m_pAnimationGroup;
        /// <summary>
        /// Managed wrappers matched to native animations by pointer; GetAnimationByIndex can only
        /// return animations that were added to this list.
        /// </summary>
        internal List<AnimationGO> m_arrAnimation;


        /// <summary>
        /// constructor
        /// </summary>
        internal AnimationGroup()
        {
            m_arrAnimation = new List<AnimationGO>();
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~AnimationGroup()
        {
            Dispose(false);
        }

        /// <summary>
        /// Destroy the object, clearing member data and unmanagement data
        /// </summary>
        private void UnManageResource()
        {
            // Both Dispose paths end in DisposeRes, so explicit disposal and finalization do the
            // same cleanup.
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
            m_pAnimationGroup = null;

            //Manage resources 
            if (m_arrAnimation != null)
            {
                // Disposing each child here means an AnimationGO obtained from this group is
                // unusable after the group is disposed.
                foreach (AnimationGO animation in m_arrAnimation)
                {
                    if (animation != null)
                    {
                        animation.Dispose();
                    }
                }

                m_arrAnimation.Clear();
                // After disposal the list is null, so GetAllAnimation returns null and
                // GetAnimationByIndex would throw on the list.
                m_arrAnimation = null;
            }
        }

        #endregion

        #region Public Member Interface

        /// <summary>
        /// Get animation count Interface
        /// </summary>
        /// <returns>return animation count</returns>
        public unsafe int GetAnimationCount()
        {
            // Count comes from the native group, not from m_arrAnimation, so the two can differ if
            // the list was not kept in step.
            return (m_pAnimationGroup->GetAnimationCount());
        }

        public unsafe AnimationGO GetAnimationByIndex(int index)
        {
            // Index is resolved natively first; a null native result means the index was out of
            // range and maps to null.
            UGC.UGAnimationGO* pUGAnimation = m_pAnimationGroup->GetAnimation(index);
            if (pUGAnimation == null)
            {
                return null;
            }

            // Linear search by native pointer identity; a native animation with no managed wrapper
            // in the list also yields null.
            for (int i = 0; i < m_arrAnimation.Count; i++)
            {
                if (m_arrAnimation[i].GetUGAnimation() == pUGAnimation)
                {
                    return m_arrAnimation[i];
                }
            }

            return null;
        }

        /// <summary>
        /// 返回 该动画组中所有动画
        /// </summary>
        /// <returns></returns>
        public List<AnimationGO> GetAllAnimation()
        {
            // Returns the live internal list, not a copy, so callers that modify it change the
            // group's lookup set.
            return m_arrAnimation;
        }

        /// <summary>
        /// 取动画的开始播放时间
        /// </summary>
        /// <returns></returns>
        public unsafe double GetStartTime()
        {
            return m_pAnimationGroup->GetStartTime();
        }

        /// <summary>
        /// 取动画总的持续时间
        /// </summary>
        /// <returns></returns>
        public unsafe double GetDuration()
        {
            return m_pAnimationGroup->GetDuration();
        }

        /// <summary>
        /// 取动画当前状态
        /// </summary>
        /// <returns></returns>
        public unsafe AnimationGroupPlayState GetAnimationGroupPlayState()
        {
            return (AnimationGroupPlayState)m_pAnimationGroup->GetState();
        }

        /// <summary>
        /// 移动动画
        /// </summary>
        /// <param name="nAnimationIndex">要移动的动画索引值</param>
        /// <param name="nTargetIndex">目标索引值</param>
        /// <returns></returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool MoveAnimation(int nAnimationIndex, int nTargetIndex)
        {
            byte bResult;
            // Native result is treated as a boolean: zero is failure, any other value is success.
            if (m_pAnimationGroup->MoveAnimation(nAnimationIndex, nTargetIndex) == 0)
            {
                bResult = 0;
            }
            else
            {
                bResult = 1;
            }

            return bResult != 0;
        }

        #endregion
    }
}
