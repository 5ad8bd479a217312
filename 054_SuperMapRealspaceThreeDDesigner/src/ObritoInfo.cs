namespace SuperMap.Realspace.ThreeDDesigner
{
	using System;
	using System.Runtime.InteropServices;

	using UGC;

	public partial class ObritoInfo : IDisposable
	{
        internal unsafe void* ugcHandle
        {
            get { return m_pHandle; }
        }

        /// <summary>
        /// Native handle behind ugcHandle; it is released by InternalDispose, defined in the other
        /// part of this partial class.
        /// </summary>
        private unsafe UGObliquePhotoOperation* m_pHandle;

        #region Dispose Comments

        /// <summary>
        /// Dispose the ObritoInfo
        /// </summary>
        /// <param name="bDisposing">If true, disposing by the user; If false, disposing by the system;</param>
        /// <remarks>
        /// The interface is different from general disoposing pattern. Dispose the system resources, as well.
        /// </remarks>
        #endregion
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            // Only an explicit Dispose releases the handle; a false argument does nothing.
            if (bDisposing)
            {
                InternalDispose();
            }
        }

        #region Dispose Comments

        /// <summary>
        /// Dispose the resource occupied by the ObritoInfo.
        /// </summary>
        /// <remarks>将S3mInfo对象释放掉。
        /// Method by which object frees resources to client when done using the resource. 
        /// </remarks>
        #endregion
        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize after releasing, so a finalizer elsewhere in the class cannot
            // release the handle a second time.
            GC.SuppressFinalize(this);
        }
	}
}
