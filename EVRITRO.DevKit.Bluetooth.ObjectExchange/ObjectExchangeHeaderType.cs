using System;

namespace EVRITRO.DevKit.Bluetooth.ObjectExchange
{
    /// <summary>
    /// Provides a collection of header codes that indicate the type of header 
    /// and how the value is encoded.
    /// </summary>
    public enum ObjectExchangeHeaderType : byte
    {
        /// <summary>
        /// The high two bits of each code set the wire format, and Parse and WriteHeaderToStream
        /// depend on it: 0x00 and 0x40 carry a two-byte length, 0xC0 a fixed 4 bytes.
        /// </summary>
        Count                   = 0xc0,    // four byte unsigned integer object count
        Name                    = 0x01,    // byte sequence, CString unicode object name
        Type                    = 0x42,    // byte sequence, nul-terminated ascii string type name

        Length                  = 0xc3,    // four bytes unsigned integer object length
        TimeISO                 = 0x44,    // byte sequence, ISO-8601 UTC 16 byte string
        Time4ByteVersion        = 0xc4,    // four byte unsigned integer, seconds since 1 Jan 1970

        Description             = 0x05,    // byte sequence CString unicode description
        Target                  = 0x46,    // byte sequence target service UUID
        HTTP                    = 0x47,    // byte sequence compatible with HTTP object headers.
        Body                    = 0x48,    // byte sequence a fragment of the object body
        EndOfBody               = 0x49,    // byte sequence the final fragment of the object body

        Who                     = 0x4a,    // byte sequence identifies the peer application
        ConnectionID            = 0xcb,    // four byte unsigned integer identifier for multiplexing
        ApplicationParameters   = 0x4c,    // byte sequence are for application use
        ObjectClass             = 0x4f,    // byte sequence definition of object class
        AuthenticationChallenge = 0x4d,    // byte sequence authentication
        AuthenticationResponse  = 0x4e,    // byte sequence authentication

        // The following values represent the header values structure 
        // needed to open an Object Exchange 
        // connection via OBEX (Object Exchange) over RFCOMM.

        ObexVersionNumber       = 0x30,     // could show 0x10 or 0x20 depending on the version being transformed.
        Flags                   = 0x31,     // Flags is a 1-byte field (comparable to connFlags in IrOBEX). 
                                            // Bit 2 to 7 are reserved and must be set to 0.
        MaxObexPacketLength     = 0x32,     // Maximum supported OBEX packet length

        /// <summary>
        /// SetPath's second raw byte is stored under this key.
        /// </summary>
        Constants               = 0x33,     // Miscellaneous constants in SetPath.
    }
}
