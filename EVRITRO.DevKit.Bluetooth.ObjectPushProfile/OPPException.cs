using System;
using System.Runtime.Serialization;

namespace EVRITRO.DevKit.Bluetooth.ObjectPushProfile
{
	/// <summary>
	/// <para>
	/// This exception may occur while managing bluetooth object push connection.
	/// </para>
	/// <para>
	/// You should surround the call of corresponding methods of
	/// <see cref="BluetoothObjectPushClient" /> and
	/// <see cref="BluetoothObjectPushServer" /> with trys and catches.
	/// </para>
	/// </summary>
	[Serializable]
	public class OPPException : Exception
	{
		/// <summary>
		/// <para>
		/// Creates a new exception for object push with default message.
		/// </para>
		/// </summary>
		public OPPException()
		{
		}

		/// <summary>
		/// <para>
		/// Creates a new exception for object push with specified description message.
		/// </para>
		/// </summary>
		/// <param name="message">
		/// <para>
		/// A message that describes the exception.
		/// </para>
		/// </param>
		public OPPException(string message) : base(message)
		{
		}

		/// <summary>
		/// <para>
		/// Creates a new exception for object push with specified description
		/// message and inner exception.
		/// </para>
		/// </summary>
		/// <param name="message">
		/// <para>
		/// A message that describes the exception.
		/// </para>
		/// </param>
		/// <param name="innerException">
		/// <para>
		/// The exception that is the cause of the current exception, or a null
		/// reference if no inner exception is specified.
		/// </para>
		/// </param>
		public OPPException(string message, Exception innerException) :
			base(message, innerException)
		{
		}

		/// <summary>
		/// <para>
		/// Creates a new exception with serialized data.
		/// </para>
		/// </summary>
		/// <param name="info">
		/// <para>
		/// The <see cref="SerializationInfo" /> that holds the serialized
		/// object data about the exception being thrown.
		/// </para>
		/// </param>
		/// <param name="context">
		/// <para>
		/// The <see cref="StreamingContext" /> that contains contextual
		/// information about the source or destination.
		/// </para>
		/// </param>
		protected OPPException(SerializationInfo info, StreamingContext context) :
			base(info, context)
		{
		}
	}
}
