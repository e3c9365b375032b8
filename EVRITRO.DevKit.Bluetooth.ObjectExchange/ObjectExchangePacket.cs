using System;

namespace EVRITRO.DevKit.Bluetooth.ObjectExchange
{
    /// <summary>
    /// Provides a list of possible Object Exchange opcodes that 
    /// indicate if the command is a final command and 
    /// what response code indicates a successful sending of a 
    /// command. The header formats for each command is also noted here.
    /// </summary>
    public enum ObjectExchangeOpcode : byte
    {
        /// <summary>
        /// Indicates that more headers will come and further 
        /// action is required. The final bit is not set.
        /// </summary>
        Continue                         = (byte)ObjectExchangeResponseCode.Continue,
        
        /// <summary>
        /// Indicates that more headers will come and the 
        /// final bit is set on the operation.
        /// </summary>
        ContinueFinal                    = (byte)ObjectExchangeResponseCode.ContinueFinal,

        /// <summary>
        /// No Headers or just a body.
        /// Indicates that more headers will come and further 
        /// action may be expected. The final bit is not set.
        /// </summary>
        Success                          = (byte)ObjectExchangeResponseCode.Success,

        /// <summary>
        /// Header formats:
        /// No Headers or just a body.
        /// Indicates successful finish of the operation and 
        /// the final bit is set on the operation.
        /// </summary>
        SuccessFinal                     = (byte)ObjectExchangeResponseCode.SuccessFinal,
        
        /// <summary>
        /// Created
        /// No Headers
        /// </summary>
        Created                          = (byte)ObjectExchangeResponseCode.Created,

        /// <summary>
        /// Created
        /// No Headers
        /// </summary>
        CreatedFinal                     = (byte)ObjectExchangeResponseCode.CreatedFinal,

        /// <summary>
        /// Accepted
        /// No Headers or just a body.
        /// </summary>
        Accepted                         = (byte)ObjectExchangeResponseCode.Accepted,

        /// <summary>
        /// Accepted
        /// No Headers or just a body.
        /// </summary>
        AcceptedFinal                     = (byte)ObjectExchangeResponseCode.AcceptedFinal,
        
        /// <summary>
        /// No Headers or just a body.
        /// </summary>
        NonAuthoritativeInformation      = (byte)ObjectExchangeResponseCode.NonAuthoritativeInformation,

        /// <summary>
        /// No Headers or just a body.
        /// </summary>
        NonAuthoritativeInformationFinal = (byte)ObjectExchangeResponseCode.NonAuthoritativeInformationFinal,

        /// <summary>
        /// No Headers
        /// </summary>
        NoContent                        = (byte)ObjectExchangeResponseCode.NoContent,

        /// <summary>
        /// No Headers
        /// </summary>
        NoContentFinal                   = (byte)ObjectExchangeResponseCode.NoContentFinal,

        /// <summary>
        /// No Headers
        /// </summary>
        ResetContent                     = (byte)ObjectExchangeResponseCode.ResetContent,

        /// <summary>
        /// No Headers
        /// </summary>
        ResetContentFinal                = (byte)ObjectExchangeResponseCode.ResetContentFinal,
        
        /// <summary>
        /// Partial Content
        /// No Headers or just a body.
        /// </summary>
        PartialContent                   = (byte)ObjectExchangeResponseCode.PartialContent,
        
        /// <summary>
        /// Each final code is its base code with the high bit set, for example 0x26 and 0xA6.
        /// </summary>
        PartialContentFinal              = (byte)ObjectExchangeResponseCode.PartialContentFinal,
        
        /// <summary>
        /// Multiple Choices
        /// No Headers or just a body.
        /// </summary>
        MultipleChoices                  = (byte)ObjectExchangeResponseCode.MultipleChoices,

        /// <summary>
        /// Multiple Choices
        /// No Headers or just a body.
        /// </summary>
        MultipleChoicesFinal             = (byte)ObjectExchangeResponseCode.MultipleChoicesFinal,

        /// <summary>
        /// Moved Permanently
        /// No Headers
        /// </summary>
        MovedPermanently                 = (byte)ObjectExchangeResponseCode.MovedPermanently,

        MovedPermanentlyFinal            = (byte)ObjectExchangeResponseCode.MovedPermanentlyFinal,
        
        /// <summary>
        /// Moved Temporarily
        /// No Headers
        /// </summary>
        MovedTemporarily                 = (byte)ObjectExchangeResponseCode.MovedTemporarily,

        /// <summary>
        /// Moved Temporarily
        /// No Headers
        /// </summary>
        MovedTemporarilyFinal            = (byte)ObjectExchangeResponseCode.MovedTemporarilyFinal,
        
        /// <summary>
        /// See Other
        /// No Headers
        /// </summary>
        SeeOther                         = (byte)ObjectExchangeResponseCode.SeeOther,

        /// <summary>
        /// See Other
        /// No Headers
        /// </summary>
        SeeOtherFinal                    = (byte)ObjectExchangeResponseCode.SeeOtherFinal,
        
        /// <summary>
        /// Not Modified
        /// No Headers
        /// </summary>
        NotModified                      = (byte)ObjectExchangeResponseCode.NotModified,

        /// <summary>
        /// Not Modified
        /// No Headers
        /// </summary>
        NotModifiedFinal                 = (byte)ObjectExchangeResponseCode.NotModifiedFinal,

        /// <summary>
        /// No Headers
        /// </summary>
        UseProxy                         = (byte)ObjectExchangeResponseCode.UseProxy,

        /// <summary>
        /// No Headers
        /// </summary>
        UseProxyFinal                    = (byte)ObjectExchangeResponseCode.UseProxyFinal,
        
        /// <summary>
        /// Bad Request
        /// No Headers or just a body.
        /// </summary>
        BadRequest                       = (byte)ObjectExchangeResponseCode.BadRequest,
        
        /// <summary>
        /// Bad Request
        /// No Headers or just a body.
        /// </summary>
        BadRequestFinal                  = (byte)ObjectExchangeResponseCode.BadRequestFinal,

        /// <summary>
        /// Unauthorized
        /// No Headers
        /// </summary>
        Unauthorized                     = (byte)ObjectExchangeResponseCode.Unauthorized,

        /// <summary>
        /// Unauthorized
        /// No Headers
        /// </summary>
        UnauthorizedFinal                = (byte)ObjectExchangeResponseCode.UnauthorizedFinal,

        /// <summary>
        /// Payment Required
        /// No Headers
        /// </summary>
        PaymentRequired                  = (byte)ObjectExchangeResponseCode.PaymentRequired,

        /// <summary>
        /// Payment Required
        /// No Headers
        /// </summary>
        PaymentRequiredFinal             = (byte)ObjectExchangeResponseCode.PaymentRequiredFinal,
        
        /// <summary>
        /// Forbidden
        /// No Headers
        /// </summary>
        Forbidden                        = (byte)ObjectExchangeResponseCode.Forbidden,

        /// <summary>
        /// Forbidden
        /// No Headers
        /// </summary>
        ForbiddenFinal                   = (byte)ObjectExchangeResponseCode.ForbiddenFinal,
        
        /// <summary>
        /// Not Found
        /// No Headers
        /// </summary>
        NotFound                         = (byte)ObjectExchangeResponseCode.NotFound,

        /// <summary>
        /// Not Found
        /// No Headers
        /// </summary>
        NotFoundFinal                    = (byte)ObjectExchangeResponseCode.NotFoundFinal,
        
        /// <summary>
        /// Method Not Allowed
        /// No Headers
        /// </summary>
        MethodNotAllowed                 = (byte)ObjectExchangeResponseCode.MethodNotAllowed,

        /// <summary>
        /// Method Not Allowed
        /// No Headers
        /// </summary>
        MethodNotAllowedFinal            = (byte)ObjectExchangeResponseCode.MethodNotAllowedFinal,

        /// <summary>
        /// Not Acceptable
        /// No Headers
        /// </summary>
        NotAcceptable                    = (byte)ObjectExchangeResponseCode.NotAcceptable,

        /// <summary>
        /// Not Acceptable
        /// No Headers
        /// </summary>
        NotAcceptableFinal                = (byte)ObjectExchangeResponseCode.NotAcceptableFinal,

        /// <summary>
        /// No Headers
        /// </summary>
        ProxyAuthenticationRequired       = (byte)ObjectExchangeResponseCode.ProxyAuthenticationRequired,

        /// <summary>
        /// No Headers
        /// </summary>
        ProxyAuthenticationRequiredFinal  = (byte)ObjectExchangeResponseCode.ProxyAuthenticationRequiredFinal,

        /// <summary>
        /// Request Timeout
        /// No Headers
        /// </summary>
        RequestTimeOut                   = (byte)ObjectExchangeResponseCode.RequestTimeOut,

        /// <summary>
        /// Request Timeout
        /// No Headers
        /// </summary>
        RequestTimeOutFinal              = (byte)ObjectExchangeResponseCode.RequestTimeOutFinal,
        
        /// <summary>
        /// Conflict
        /// No Headers
        /// </summary>
        Conflict                         = (byte)ObjectExchangeResponseCode.Conflict,

        /// <summary>
        /// Conflict
        /// No Headers
        /// </summary>
        ConflictFinal                    = (byte)ObjectExchangeResponseCode.ConflictFinal,
        
        /// <summary>
        /// Gone
        /// No Headers
        /// </summary>
        Gone                             = (byte)ObjectExchangeResponseCode.Gone,

        /// <summary>
        /// Gone
        /// No Headers
        /// </summary>
        GoneFinal                        = (byte)ObjectExchangeResponseCode.GoneFinal,
        
        /// <summary>
        /// Length Required
        /// No Headers
        /// </summary>
        LengthRequired                   = (byte)ObjectExchangeResponseCode.LengthRequired,

        /// <summary>
        /// Length Required
        /// No Headers
        /// </summary>
        LengthRequiredFinal              = (byte)ObjectExchangeResponseCode.LengthRequiredFinal,
        
        /// <summary>
        /// Precondition Failed
        /// No Headers
        /// </summary>
        PreconditionFailed               = (byte)ObjectExchangeResponseCode.PreconditionFailed,

        /// <summary>
        /// Precondition Failed
        /// No Headers
        /// </summary>
        PreconditionFailedFinal          = (byte)ObjectExchangeResponseCode.PreconditionFailedFinal,
        
        /// <summary>
        /// Requested Entity Too Large
        /// No Headers
        /// </summary>
        RequestedEntityTooLarge          = (byte)ObjectExchangeResponseCode.RequestedEntityTooLarge,

        /// <summary>
        /// Requested Entity Too Large
        /// No Headers
        /// </summary>
        RequestedEntityTooLargeFinal     = (byte)ObjectExchangeResponseCode.RequestedEntityTooLargeFinal,
        
        /// <summary>
        /// Request URL Too Large
        /// No Headers
        /// </summary>
        RequestUrlTooLarge               = (byte)ObjectExchangeResponseCode.RequestUrlTooLarge,

        /// <summary>
        /// Request URL Too Large
        /// No Headers
        /// </summary>
        RequestUrlTooLargeFinal          = (byte)ObjectExchangeResponseCode.RequestUrlTooLargeFinal,

        /// <summary>
        /// Unsupported Media Type
        /// No Headers
        /// </summary>
        UnsupportedMediaType             = (byte)ObjectExchangeResponseCode.UnsupportedMediaType,

        /// <summary>
        /// Unsupported Media Type
        /// No Headers
        /// </summary>
        UnsupportedMediaTypeFinal        = (byte)ObjectExchangeResponseCode.UnsupportedMediaTypeFinal,

        /// <summary>
        /// Internal Server Error
        /// No Headers
        /// </summary>
        InternalServerError              = (byte)ObjectExchangeResponseCode.InternalServerError,

        /// <summary>
        /// Internal Server Error
        /// No Headers
        /// </summary>
        InternalServerErrorFinal         = (byte)ObjectExchangeResponseCode.InternalServerErrorFinal,

        /// <summary>
        /// Not Implemented
        /// No Headers
        /// </summary>
        NotImplemented                   = (byte)ObjectExchangeResponseCode.NotImplemented,

        /// <summary>
        /// Not Implemented
        /// No Headers
        /// </summary>
        NotImplementedFinal              = (byte)ObjectExchangeResponseCode.NotImplementedFinal,

        /// <summary>
        /// No Headers
        /// </summary>
        BadGateway                       = (byte)ObjectExchangeResponseCode.BadGateway,

        /// <summary>
        /// No Headers
        /// </summary>
        BadGatewayFinal                  = (byte)ObjectExchangeResponseCode.BadGatewayFinal,

        /// <summary>
        /// Service Unavailable
        /// No Headers
        /// </summary>
        ServiceUnavailable               = (byte)ObjectExchangeResponseCode.ServiceUnavailable,

        /// <summary>
        /// Service Unavailable
        /// No Headers
        /// </summary>
        ServiceUnavailableFinal          = (byte)ObjectExchangeResponseCode.ServiceUnavailableFinal,

        /// <summary>
        /// Gateway Timeout
        /// No Headers
        /// </summary>
        GatewayTimeout                   = (byte)ObjectExchangeResponseCode.GatewayTimeout,

        /// <summary>
        /// Gateway Timeout
        /// No Headers
        /// </summary>
        GatewayTimeoutFinal              = (byte)ObjectExchangeResponseCode.GatewayTimeoutFinal,

        /// <summary>
        /// Http Version Not Supported
        /// No Headers
        /// </summary>
        HttpVersionNotSupported          = (byte)ObjectExchangeResponseCode.HttpVersionNotSupported,

        /// <summary>
        /// Http Version Not Supported
        /// No Headers
        /// </summary>
        HttpVersionNotSupportedFinal     = (byte)ObjectExchangeResponseCode.HttpVersionNotSupportedFinal,

        /// <summary>
        /// Database Full
        /// No Headers
        /// </summary>
        DatabaseFull                     = (byte)ObjectExchangeResponseCode.DatabaseFull,
        /// <summary>
        /// Each member takes its byte from the response or request enum, so Enum.IsDefined checks
        /// on this type accept exactly those values.
        /// </summary>
        DatabaseFullFinal                = (byte)ObjectExchangeResponseCode.DatabaseFullFinal,
        DatabaseLocked                   = (byte)ObjectExchangeResponseCode.DatabaseLocked,
        DatabaseLockedFinal              = (byte)ObjectExchangeResponseCode.DatabaseLockedFinal,
        /// <summary>
        /// Connect request code.
        /// </summary>
        Connect                          = (byte)ObjectExchangeRequestCode.Connect,
        Disconnect                       = (byte)ObjectExchangeRequestCode.Disconnect,
        Put                              = (byte)ObjectExchangeRequestCode.Put,
        PutFinal                         = (byte)ObjectExchangeRequestCode.PutFinal,
        Get                              = (byte)ObjectExchangeRequestCode.Get,
        GetFinal                         = (byte)ObjectExchangeRequestCode.GetFinal,
        SetPath                          = (byte)ObjectExchangeRequestCode.SetPath,
        Abort                            = (byte)ObjectExchangeRequestCode.Abort
    }

    /// <summary>
    /// Provides a list of request codes that match 
    /// the respective commands they indicate.
    /// </summary>
    internal enum ObjectExchangeRequestCode : byte
    {
        /// <summary>
        /// Connect request code.
        /// </summary>
        Connect     = 0x80,
        /// <summary>
        /// The high bit marks the final packet of an operation, as with Put 0x02 and PutFinal 0x82.
        /// </summary>
        Disconnect  = 0x81,
        Put         = 0x02,
        PutFinal    = 0x82,
        Get         = 0x03,
        GetFinal    = 0x83,
        /// <summary>
        /// SetPath has only a final form; its packet carries the flags and constants bytes that
        /// Parse reads.
        /// </summary>
        SetPath     = 0x85,

        // Abort is compatible with IrOBEX, non-defined by Bluetooth OBEX
        Abort       = 0xff,
    }

    /// <summary>
    /// Provides a list of response types that ObjectExchangeRequestCode and ObjectExchangeOpcode reference.
    /// </summary>
    internal enum ObjectExchangeResponseCode : byte
    {
        /// <summary>
        /// Indicates that more headers will come and 
        /// no further action is required by the sender.
        /// The final bit is not set.
        /// </summary>
        Continue                         = 0x10,
        /// <summary>
        /// A final response is the same status with bit 0x80 set.
        /// </summary>
        ContinueFinal                    = 0x90,

        /// <summary>
        /// Header formats:
        /// No Headers or just a body.
        /// Indicates that no further action is required on the operation. 
        /// The final bit is optional.
        /// </summary>
        Success                          = 0x20,
        SuccessFinal                     = 0xA0,

        /// <summary>
        /// Created
        /// No Headers
        /// </summary>
        Created                          = 0x21,
        CreatedFinal                     = 0xA1,

        /// <summary>
        /// Accepted
        /// No Headers or just a body.
        /// </summary>
        Accepted                         = 0x22,
        AcceptedFinal                    = 0xA2,
        
        /// <summary>
        /// No Headers or just a body.
        /// </summary>
        NonAuthoritativeInformation      = 0x23,
        NonAuthoritativeInformationFinal = 0xA3,

        /// <summary>
        /// No Headers
        /// </summary>
        NoContent                        = 0x24,
        NoContentFinal                   = 0xA4,

        /// <summary>
        /// No Headers
        /// </summary>
        ResetContent                     = 0x25,
        ResetContentFinal                = 0xA5,
        
        /// <summary>
        /// Partial Content
        /// No Headers or just a body.
        /// </summary>
        PartialContent                   = 0x26,
        PartialContentFinal              = 0xA6,
        
        /// <summary>
        /// Multiple Choices
        /// No Headers or just a body.
        /// </summary>
        MultipleChoices                  = 0x30,
        MultipleChoicesFinal             = 0xB0,

        /// <summary>
        /// Moved Permanently
        /// No Headers
        /// </summary>
        MovedPermanently                 = 0x31,
        MovedPermanentlyFinal            = 0xB1,
        
        /// <summary>
        /// Moved Temporarily
        /// No Headers
        /// </summary>
        MovedTemporarily                 = 0x32,
        MovedTemporarilyFinal            = 0xB2,
        
        /// <summary>
        /// See Other
        /// No Headers
        /// </summary>
        SeeOther                         = 0x33,
        SeeOtherFinal                    = 0xB3,
        
        /// <summary>
        /// Not Modified
        /// No Headers
        /// </summary>
        NotModified                      = 0x34,
        NotModifiedFinal                 = 0xB4,

        /// <summary>
        /// No Headers
        /// </summary>
        UseProxy                         = 0x35,
        UseProxyFinal                    = 0xB5,
        
        /// <summary>
        /// Bad Request
        /// No Headers or just a body.
        /// </summary>
        BadRequest                       = 0x40,
        BadRequestFinal                  = 0xC0,

        /// <summary>
        /// Unauthorized
        /// No Headers
        /// </summary>
        Unauthorized                     = 0x41,
        UnauthorizedFinal                = 0xC1,

        /// <summary>
        /// Payment Required
        /// No Headers
        /// </summary>
        PaymentRequired                  = 0x42,
        PaymentRequiredFinal             = 0xC2,
        
        /// <summary>
        /// Forbidden
        /// No Headers
        /// </summary>
        Forbidden                        = 0x43,
        ForbiddenFinal                   = 0xC3,
        
        /// <summary>
        /// Not Found
        /// No Headers
        /// </summary>
        NotFound                         = 0x44,
        NotFoundFinal                    = 0xC4,
        
        /// <summary>
        /// Method Not Allowed
        /// No Headers
        /// </summary>
        MethodNotAllowed                 = 0x45,
        MethodNotAllowedFinal            = 0xC5,

        /// <summary>
        /// Not Acceptable
        /// No Headers
        /// </summary>
        NotAcceptable                    = 0x46,
        NotAcceptableFinal               = 0xC6,

        /// <summary>
        /// No Headers
        /// </summary>
        ProxyAuthenticationRequired      = 0x47,
        ProxyAuthenticationRequiredFinal = 0xC7,

        /// <summary>
        /// Request Timeout
        /// No Headers
        /// </summary>
        RequestTimeOut                   = 0x48,
        RequestTimeOutFinal              = 0xC8,
        
        /// <summary>
        /// Conflict
        /// No Headers
        /// </summary>
        Conflict                         = 0x49,
        ConflictFinal                    = 0xC9,
        
        /// <summary>
        /// Gone
        /// No Headers
        /// </summary>
        Gone                             = 0x4a,
        GoneFinal                        = 0xCa,
        
        /// <summary>
        /// Length Required
        /// No Headers
        /// </summary>
        LengthRequired                   = 0x4b,
        LengthRequiredFinal              = 0xCb,
        
        /// <summary>
        /// Precondition Failed
        /// No Headers
        /// </summary>
        PreconditionFailed               = 0x4c,
        PreconditionFailedFinal          = 0xCc,
        
        /// <summary>
        /// Requested Entity Too Large
        /// No Headers
        /// </summary>
        RequestedEntityTooLarge          = 0x4d,
        RequestedEntityTooLargeFinal     = 0xCd,
        
        /// <summary>
        /// Request URL Too Large
        /// No Headers
        /// </summary>
        RequestUrlTooLarge               = 0x4e,
        RequestUrlTooLargeFinal          = 0xCe,

        /// <summary>
        /// Unsupported Media Type
        /// No Headers
        /// </summary>
        UnsupportedMediaType             = 0x4f,
        UnsupportedMediaTypeFinal        = 0xCf,

        /// <summary>
        /// Internal Server Error
        /// No Headers
        /// </summary>
        InternalServerError              = 0x50,
        InternalServerErrorFinal         = 0xD0,

        /// <summary>
        /// Not Implemented
        /// No Headers
        /// </summary>
        NotImplemented                   = 0x51,
        NotImplementedFinal              = 0xD1,

        /// <summary>
        /// No Headers
        /// </summary>
        BadGateway                       = 0x52,
        BadGatewayFinal                  = 0xD2,

        /// <summary>
        /// Service Unavailable
        /// No Headers
        /// </summary>
        ServiceUnavailable               = 0x53,
        ServiceUnavailableFinal          = 0xD3,

        /// <summary>
        /// Gateway Timeout
        /// No Headers
        /// </summary>
        GatewayTimeout                   = 0x54,
        GatewayTimeoutFinal              = 0xD4,

        /// <summary>
        /// Http Version Not Supported
        /// No Headers
        /// </summary>
        HttpVersionNotSupported          = 0x55,
        HttpVersionNotSupportedFinal     = 0xD5,

        /// <summary>
        /// Database Full
        /// No Headers
        /// </summary>
        DatabaseFull                     = 0x60,
        DatabaseFullFinal                = 0xE0,
        DatabaseLocked                   = 0x61,
        DatabaseLockedFinal              = 0xE1
    }
}
