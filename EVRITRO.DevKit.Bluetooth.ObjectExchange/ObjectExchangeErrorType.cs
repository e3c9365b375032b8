/*
 * Enumerates the kinds of failure an object exchange operation can report, covering connection
 * state, rejected or malformed requests, server errors, stream and timeout problems, and security.
 * The members have no explicit values, so they number from zero in declaration order, and
 * inserting or reordering one shifts every later value.
 */
namespace EVRITRO.DevKit.Bluetooth.ObjectExchange
{
	/// <summary>
	/// The type of error being reported.
	/// </summary>
	public enum ObjectExchangeErrorType
	{
        /// <summary>
        /// Custom Exceptions
        /// </summary>
        Aborted,
        AlreadyConnected,
        AlreadyCopying,
        BadRequest,
        UnableToConnect,
        DisconnectFailed,
        Forbidden,
        DeleteDirectoryFailed,
        InternalServerError,
        NotAcceptable,
        NoConnection,
        NotFound,
        CreateFolderDenied,
        SendDenied,
        NotImplemented,
        ServiceUnavailable,
        SystemError,
        StreamError,
        Timeout,
        UnsupportedMediaType,
        Conflict,
        SecurityError,
        AdditionalInfoRequired,
        ResourceMoved,
        MethodNotAllowed,
        NotModified,
        RequestedEntityTooLarge,
        RequestUrlTooLarge,
        GatewayError,
        DatabaseError,
        UnknownObjectExchangeError
    }
}
