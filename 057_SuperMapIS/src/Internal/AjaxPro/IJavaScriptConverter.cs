using System;

namespace Internal.AjaxPro
{
    /// <summary>
    /// A base class whose members all have do-nothing defaults, so subclasses override only what
    /// they handle. Serialize is the exception and throws.
    /// </summary>
    internal class IJavaScriptConverter
	{
		#region IJavaScriptConverter Members

        /// <summary>
        /// Initialize this converter.
        /// </summary>
		public virtual void Initialize() { }


		/// <summary>
		/// The client script. Transferred to the client.
		/// </summary>
		public virtual string GetClientScript()
		{
			return "";
        }

        /// <summary>
        /// Deserializes the specified Javascript object to its CLR representation.
        /// </summary>
		public virtual object Deserialize(IJavaScriptObject o, Type type)
		{
			return null;
        }


        /// <summary>
        /// Serializes the specified CLR class to its Javascript representation.
        /// </summary>        
		public virtual string Serialize(object o)
		{
			// o must not be null here, because the message reads its type.
			throw new NotImplementedException("Converter for type '" + o.GetType().FullName + "'.");
		}


        /// <summary>
        /// Returns an list of types which could be serialized by this converter.
        /// </summary>
		public virtual Type[] SerializableTypes
		{
			// null means the converter names no types.
			get { return null; }
		}


        /// <summary>
        /// Returns an list of types which could be deserialized by this converter.
        /// </summary>
		public virtual Type[] DeserializableTypes
		{
			get { return null; }
        }

		#endregion
	}
}
