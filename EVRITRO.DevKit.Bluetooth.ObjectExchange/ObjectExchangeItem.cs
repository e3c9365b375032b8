/*
 * Holds one object exchange packet as an opcode plus a table of headers, and converts it to and
 * from wire bytes: an opcode byte, a two-byte length for the whole packet, then the headers. To
 * build a packet, set the opcode, add headers through the validating AddHeader overloads or the
 * authentication helpers, then call GetByteStream, which writes the headers in a fixed order and
 * fills in the length last. Incoming bytes go through Parse, which sorts each header code into a
 * length-prefixed, four-byte or one-byte form by its two high bits. The fixed fields of Connect
 * and SetPath are stored as pseudo-headers in the same table.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;

using EVRITRO.DevKit.Bluetooth.ObjectExchange.Resources;

namespace EVRITRO.DevKit.Bluetooth.ObjectExchange
{
    /// <summary>
    /// Object Exchange item class that represents an Object Exchange request or response.
    /// </summary>
    public class ObjectExchangeItem
    {
        /// <summary>
        /// Tags of the tag-length-value entries inside an authentication challenge value: nonce,
        /// options and realm.
        /// </summary>
        private const byte AUTHCHALLENGE_NONCE_OPCODE       = 0;
        private const byte AUTHCHALLENGE_OPTIONS_OPCODE     = 1;
        private const byte AUTHCHALLENGE_REALM_OPCODE       = 2;

        /// <summary>
        /// Tags of the entries inside an authentication response value: request digest, user id and
        /// nonce, written in that order.
        /// </summary>
        private const byte AUTHRESPONSE_REQUESTDIGEST_OPCODE  = 0;
        private const byte AUTHRESPONSE_USERID_OPCODE         = 1;
        private const byte AUTHRESPONSE_NONCE_OPCODE          = 2;

        /// <summary>
        /// The nonce and the request digest must be exactly 16 bytes, and the challenge options
        /// entry carries one byte; both helpers throw InvalidDataException on any other nonce or
        /// digest length.
        /// </summary>
        private const int NONCE_LENGTH = 16;
        private const int AUTHCHALLENGE_OPTIONS_LENGTH = 1;
        private const int REQUESTDIGEST_LENGTH = 16;

        /// <summary>
        /// Maps each boxed ObjectExchangeHeaderType to its byte[] value, so a packet holds at most
        /// one value per header type. Hashtable.Add throws ArgumentException on a repeated key, so
        /// a parsed packet that repeats a header also fails. Enumeration order is unrelated to wire
        /// order.
        /// </summary>
        private Hashtable headers;
        private ObjectExchangeOpcode opcode;

        /// <summary>
        /// Kept equal to "model is not null" by the property setter; both authentication helpers
        /// check this flag rather than the model itself.
        /// </summary>
        private bool securityModelUsed;
        private ObjectExchangeSecurity objectExchangeSecurityModel;

        /// <summary>
        /// Gets or sets the object exchange security model.
        /// </summary>
        public ObjectExchangeSecurity ObjectExchangeSecurityModel
        {
            get { return objectExchangeSecurityModel; }
            set
            {
                objectExchangeSecurityModel = value;
                // Setting null switches the authentication helpers back to throwing
                // InvalidOperationException.
                if (value == null)
                    securityModelUsed = false;
                else
                    securityModelUsed = true;
            }
        }

        /// <summary>
        /// Gets or sets the Object Exchange opcode.
        /// </summary>
        public ObjectExchangeOpcode Opcode
        {
            get
            {
                return opcode;
            }
            set
            {
                // Only named members pass, so a raw byte cast to the enum that matches no member
                // is rejected. Parse assigns through this setter, so an incoming packet with an
                // unknown opcode, for example 0x84, fails here with ArgumentException, not with
                // ObjectExchangeException.
                if (!Enum.IsDefined(typeof(ObjectExchangeOpcode), value))
                {
                    throw new ArgumentException(
                        ObjectExchangeResources.Error_InvalidOpcode);
                }

                opcode = value;
            }
        }

        /// <summary>
        /// Gets the packet size in bytes.
        /// </summary>
        public int PacketSize
        {
            get
            {
                // Serializes the whole packet on every read, so the cost grows with the header
                // sizes, and it throws the same exceptions as GetByteStream.
                return GetByteStream().Length;
            }
        }

        /// <summary>
        /// Initializes a new item with the given opcode.
        /// </summary>
        /// <param name="opcode">Object exchange packet opcode.</param>
        public ObjectExchangeItem(ObjectExchangeOpcode opcode)
        {
            // The table must exist before any header is added; the opcode is then set through the
            // validating setter.
            this.headers = new Hashtable();
            
            this.Opcode = opcode;
        }

        /// <summary>
        /// Initializes a new item by parsing the given data stream.
        /// </summary>
        /// <param name="objectExchangeData">Object exchange data to parse</param>
        public ObjectExchangeItem(MemoryStream objectExchangeData)
        {
            // Parse reads from the stream's current position but compares Position with
            // packetLength and Length as absolute offsets, so the stream is expected to start at
            // position 0. This constructor does not close the caller's stream.
            if (objectExchangeData == null)
            {
                throw new ArgumentNullException("objectExchangeData");
            }

            this.headers = new Hashtable();

            this.Parse(objectExchangeData);
        }

        /// <summary>
        /// Initializes a new item by parsing the given data bytes.
        /// </summary>
        /// <param name="objectExchangeData">Object exchange data to parse</param>
        public ObjectExchangeItem(byte[] objectExchangeData)
        {
            if (objectExchangeData == null)
            {
                throw new ArgumentNullException("objectExchangeData");
            }

            this.headers = new Hashtable();

            // The temporary stream is owned here and closed even when Parse throws, so a failed
            // parse leaves no open stream behind.
            MemoryStream dataStream = new MemoryStream(objectExchangeData);
            try
            {
                this.Parse(dataStream);
            }
            finally
            {
                dataStream.Close();
            }
        }

        /// <summary>
        /// Builds the AuthenticationChallenge value from ObjectExchangeSecurityModel.ChallengeData
        /// and stores it directly, without the checks in AddHeader. Example: a 16-byte nonce with
        /// RequestUserId set, ReadOnly clear and no realm gives 00 10 &lt;16 nonce bytes&gt; 01 01
        /// 01, which is 21 bytes. Throws if no model is set, if the nonce is not 16 bytes, if the
        /// realm encodes to more than 255 bytes, or if the header already exists.
        /// </summary>
        public void AddAuthenticationChallengeHeader()
        {
            if (!securityModelUsed)
            {
                throw new InvalidOperationException(
                    ObjectExchangeResources.Error_SecurityModelNotSet);
            }

            MemoryStream authValueStream = new MemoryStream();
            try
            {
                byte[] nonceBytes = objectExchangeSecurityModel.ChallengeData.Nonce;
                if ((nonceBytes == null) || (nonceBytes.Length != NONCE_LENGTH))
                {
                    throw new InvalidDataException(
                        ObjectExchangeResources.Error_InvalidNonce);
                }

                // write nonce byte stream to output.
                authValueStream.WriteByte(AUTHCHALLENGE_NONCE_OPCODE);
                // The constant 16 fits in a byte, so it converts to byte at compile time and is
                // written as a single length byte.
                authValueStream.WriteByte(NONCE_LENGTH);
                authValueStream.Write(nonceBytes, 0, NONCE_LENGTH);
                
                // check if we have challenge options specified.
                if (objectExchangeSecurityModel.ChallengeData.RequestUserId 
                    || objectExchangeSecurityModel.ChallengeData.ReadOnly)
                {
                    // The options entry is written only when at least one flag is set. Its byte
                    // holds RequestUserId in bit 0 and ReadOnly in bit 1: 0x01, 0x02, or 0x03 when
                    // both are set.
                    authValueStream.WriteByte(AUTHCHALLENGE_OPTIONS_OPCODE);
                    authValueStream.WriteByte(AUTHCHALLENGE_OPTIONS_LENGTH);

                    // write challenge options byte.
                    if ((objectExchangeSecurityModel.ChallengeData.RequestUserId)
                        && (!objectExchangeSecurityModel.ChallengeData.ReadOnly))
                    {
                        authValueStream.WriteByte(0x01);
                    }
                    else if ((!objectExchangeSecurityModel.ChallengeData.RequestUserId) 
                             && (objectExchangeSecurityModel.ChallengeData.ReadOnly))
                    {
                        authValueStream.WriteByte(0x02);
                    }
                    else
                    {
                        authValueStream.WriteByte(0x03);
                    }
                }
                
                // check if we have a realm to send.
                string realm = objectExchangeSecurityModel.ChallengeData.Realm;
                if (!string.IsNullOrEmpty(realm))
                {
                    // The limit is on encoded bytes, not characters, because the length must fit
                    // in one byte. Encoding.Default differs between platforms, so the same realm
                    // can pass on one platform and fail on another.
                    int realmByteCount = Encoding.Default.GetByteCount(realm);
                    if (realmByteCount > 255)
                    {
                        throw new OverflowException(
                            ObjectExchangeResources.Error_InvalidRealm);
                    }

                    byte[] realmBytes = Encoding.Default.GetBytes(realm);

                    // write client realm to output.
                    authValueStream.WriteByte(AUTHCHALLENGE_REALM_OPCODE);
                    authValueStream.WriteByte(Convert.ToByte(realmByteCount));
                    authValueStream.Write(realmBytes, 0, realmByteCount);
                }
                
                // add the constructed value to the header table.
                this.headers.Add(ObjectExchangeHeaderType.AuthenticationChallenge, 
                    authValueStream.ToArray());
            }
            finally
            {
                authValueStream.Dispose();
            }
        }

        /// <summary>
        /// Builds the AuthenticationResponse value from ObjectExchangeSecurityModel.ResponseData as
        /// entries for the request digest, an optional user id and the nonce. Without a user id it
        /// is 36 bytes: 2 + 16 for the digest and 2 + 16 for the nonce. The nonce is checked only
        /// after GenerateRequestDigest has run. A second call throws, because the header key
        /// already exists.
        /// </summary>
        public void AddAuthenticationResponseHeader()
        {
            if (!securityModelUsed)
            {
                throw new InvalidOperationException(
                    ObjectExchangeResources.Error_SecurityModelNotSet);
            }

            MemoryStream authValueStream = new MemoryStream();
            try
            {
                // generate a request digest from the security model.
                byte[] requestDigestBytes =
                    objectExchangeSecurityModel.ResponseData.GenerateRequestDigest();
                // GenerateRequestDigest must return exactly 16 bytes; null or any other length
                // aborts before anything is stored.
                if ((requestDigestBytes == null) 
                    || (requestDigestBytes.Length != REQUESTDIGEST_LENGTH))
                {
                    throw new InvalidDataException(
                        ObjectExchangeResources.Error_InvalidRequestDigest);
                }

                // write request digest byte stream to output.
                authValueStream.WriteByte(AUTHRESPONSE_REQUESTDIGEST_OPCODE);
                authValueStream.WriteByte(REQUESTDIGEST_LENGTH);
                authValueStream.Write(requestDigestBytes, 0, REQUESTDIGEST_LENGTH);
                
                // check if we have a userId to send.
                string userId = objectExchangeSecurityModel.ResponseData.UserId;
                if (!string.IsNullOrEmpty(userId))
                {
                    // As with the realm, the one-byte length limits the user id to 255 bytes under
                    // Encoding.Default.
                    int useridByteCount = Encoding.Default.GetByteCount(userId);
                    if (useridByteCount > 255)
                    {
                        throw new OverflowException(
                            ObjectExchangeResources.Error_InvalidUserId);
                    }

                    byte[] useridBytes = Encoding.Default.GetBytes(userId);

                    // write client userId to output.
                    authValueStream.WriteByte(AUTHRESPONSE_USERID_OPCODE);
                    authValueStream.WriteByte(Convert.ToByte(useridByteCount));
                    authValueStream.Write(useridBytes, 0, useridByteCount);
                }
                
                // check if we have a server nonce to send.
                byte[] nonceBytes = objectExchangeSecurityModel.ResponseData.Nonce;
                // The response nonce is required, unlike the user id, so a missing or wrongly
                // sized nonce throws InvalidDataException and no header is added.
                if ((nonceBytes == null) || (nonceBytes.Length != NONCE_LENGTH))
                {
                    throw new InvalidDataException(
                        ObjectExchangeResources.Error_InvalidNonce);
                }

                // write nonce tag to output.
                authValueStream.WriteByte(AUTHRESPONSE_NONCE_OPCODE);
                authValueStream.WriteByte(NONCE_LENGTH);
                authValueStream.Write(nonceBytes, 0, NONCE_LENGTH);
                
                // add the constructed value to the header table.
                this.headers.Add(ObjectExchangeHeaderType.AuthenticationResponse, 
                    authValueStream.ToArray());
            }
            finally
            {
                authValueStream.Close();
            }
        }

        /// <summary>
        /// Adds a header with a byte array value.
        /// </summary>
        /// <param name="headerType">Type of the header to add</param>
        /// <param name="headerValue">Value of the header</param>
        public void AddHeader(
            ObjectExchangeHeaderType headerType, byte[] headerValue)
        {
            // Checks run in this order: the type is a named member, the value is not null, the
            // type is not already present, Body and EndOfBody are not both present, and
            // ConnectionID and Target are not both present for request opcodes. After that, the
            // value must be non-empty except for Name and EndOfBody, and fixed-length types must
            // have their exact size.
            if (!Enum.IsDefined(typeof(ObjectExchangeHeaderType), headerType))
            {
                throw new ArgumentException(
                    ObjectExchangeResources.Error_InvalidHeaderType, "headerType");
            }

            if (headerValue == null)
            {
                throw new ArgumentNullException("headerValue");
            }

            // Replacing a header needs RemoveHeader first; adding the same type twice always
            // throws.
            if (this.headers.ContainsKey(headerType))
            {
                throw new ArgumentException(
                    ObjectExchangeResources.Error_HeaderTypeExists);
            }

            // check for body/end of body header type conflicts
            if ((headerType == ObjectExchangeHeaderType.Body 
                && this.headers.Contains(ObjectExchangeHeaderType.EndOfBody))

                || (headerType == ObjectExchangeHeaderType.EndOfBody
                && this.headers.Contains(ObjectExchangeHeaderType.Body)))
            {
                    throw new InvalidOperationException(
                        ObjectExchangeResources.Error_BodyEndOfBodyConflict);
            }

            // This compares the opcode's name, not its byte value, with the request code names.
            // Only Connect, Disconnect, Put, PutFinal, Get, GetFinal, SetPath and Abort share
            // names with ObjectExchangeRequestCode, so responses may carry both ConnectionID and
            // Target.
            if (Enum.IsDefined(typeof(ObjectExchangeRequestCode), this.opcode.ToString()))
            {
                // check for connId/target header type conflict.
                if ((headerType == ObjectExchangeHeaderType.ConnectionID
                    && this.headers.Contains(ObjectExchangeHeaderType.Target))

                    || (headerType == ObjectExchangeHeaderType.Target
                    && this.headers.Contains(ObjectExchangeHeaderType.ConnectionID)))
                {
                    throw new InvalidOperationException(
                        ObjectExchangeResources.Error_ConnIdTargetConflict);
                }
            }

            switch (headerType)
            {
                case ObjectExchangeHeaderType.Name:
                {
                    // allow empty name header value.
                } break;
                case ObjectExchangeHeaderType.EndOfBody:
                {
                    // allow empty end of body header value.
                } break;
                default:
                {
                    // An empty Name or EndOfBody is stored as a zero-length value and serializes
                    // as a 3-byte header with tag and length only.
                    if (headerValue.Length == 0)
                    {
                        throw new ArgumentException(
                            ObjectExchangeResources.Error_EmptyHeaderValue, "headerValue");
                    }

                    // check length of values for specific header types.
                    if ((headerType == ObjectExchangeHeaderType.ObexVersionNumber) 
                        || (headerType == ObjectExchangeHeaderType.Flags)
                        || (headerType == ObjectExchangeHeaderType.Constants))
                    {
                        // The Connect and SetPath fixed fields are written raw with no tag or
                        // length, so each must be exactly one byte to keep the packet layout.
                        if (headerValue.Length != 1)
                        {
                            throw new ArgumentException(String.Format(
                                ObjectExchangeResources.Error_HeaderValueLength, 
                                headerType.ToString(), 1), "headerValue");
                        }
                    }
                    
                    // The maximum packet length field is exactly two raw bytes.
                    if ((headerType == ObjectExchangeHeaderType.MaxObexPacketLength) 
                        && (headerValue.Length != 2))
                    {
                        throw new ArgumentException(String.Format(
                            ObjectExchangeResources.Error_HeaderValueLength, 
                            headerType.ToString(), 2), "headerValue");
                    }
                    
                    // These types serialize as a tag plus four bytes, and WriteHeaderToStream
                    // counts a fixed 5 for them. This check keeps that count equal to the bytes
                    // actually written.
                    if ((headerType == ObjectExchangeHeaderType.Time4ByteVersion)
                        || (headerType == ObjectExchangeHeaderType.Length)
                        || (headerType == ObjectExchangeHeaderType.Count)
                        || (headerType == ObjectExchangeHeaderType.ConnectionID))
                    {
                        if (headerValue.Length != 4)
                        {
                            throw new ArgumentException(String.Format(
                                ObjectExchangeResources.Error_HeaderValueLength, 
                                headerType.ToString(), 4), "headerValue");
                        }
                    }
                } break;
            }

            // The caller's array itself is stored, not a copy, so changing it afterwards changes
            // what GetByteStream writes.
            this.headers.Add(headerType, headerValue);
        }

        /// <summary>
        /// Adds a header with the contents of a memory stream as value.
        /// </summary>
        /// <param name="headerType">Type of the header to add</param>
        /// <param name="headerValue">Value of the header</param>
        public void AddHeader(
            ObjectExchangeHeaderType headerType, MemoryStream headerValue)
        {
            if (headerValue == null)
            {
                throw new ArgumentNullException("headerValue");
            }

            // MemoryStream.ToArray copies the whole stream content regardless of its current
            // Position.
            this.AddHeader(headerType, headerValue.ToArray());
        }

        /// <summary>
        /// Adds a header with a string value encoded for the header type.
        /// </summary>
        /// <param name="headerType">Type of the header to add</param>
        /// <param name="headerValue">Value of the header</param>
        public void AddHeader(ObjectExchangeHeaderType headerType, string headerValue)
        {
            if (headerValue == null)
            {
                throw new ArgumentNullException("headerValue");
            }
            else
            {
                // An empty string is rejected with ArgumentNullException for every type except
                // Name and EndOfBody.
                if (headerValue == string.Empty
                    && headerType != ObjectExchangeHeaderType.Name
                    && headerType != ObjectExchangeHeaderType.EndOfBody)
                {
                    throw new ArgumentNullException("headerValue");
                }
            }

            byte[] headerBytes;

            switch (headerType)
            {
                case ObjectExchangeHeaderType.Name:
                {
                    // An empty name stays zero-length with no terminator. Otherwise the name is
                    // big-endian UTF-16 with a null character added: "ab" becomes 00 61 00 62 00
                    // 00, six bytes.
                    if (headerValue == string.Empty)
                    {
                        headerBytes = new byte[0];
                    }
                    else
                    {
                        headerBytes = (
                            Encoding.BigEndianUnicode.GetBytes(headerValue + "\0"));
                    }
                } break;
                case ObjectExchangeHeaderType.Description:
                {
                    headerBytes = (
                        Encoding.BigEndianUnicode.GetBytes(headerValue + "\0"));
                } break;
                // The type is ASCII with a terminating zero byte, so "text/plain" becomes 11
                // bytes; non-ASCII characters become '?' under Encoding.ASCII.
                case ObjectExchangeHeaderType.Type:
                {
                    headerBytes = (
                        Encoding.ASCII.GetBytes(headerValue + "\0"));
                } break;
                default:
                {
                    // All other types are encoded with Encoding.Default and no terminator. For the
                    // four-byte types the string must therefore encode to exactly 4 bytes, or the
                    // byte[] overload throws.
                    headerBytes = Encoding.Default.GetBytes(headerValue);
                } break;
            }

            this.AddHeader(headerType, headerBytes);
        }

        /// <summary>
        /// Also removes the Connect and SetPath pseudo-headers and any authentication headers,
        /// leaving only the opcode.
        /// </summary>
        public void RemoveAllHeaders()
        {
            this.headers.Clear();
        }

        /// <summary>
        /// Gets the value of a header.
        /// </summary>
        /// <param name="headerType">Type of the header to get</param>
        public byte[] GetHeader(ObjectExchangeHeaderType headerType)
        {
            // Returns the stored array itself; callers that change it change the packet. Throws
            // ArgumentException when the type is absent, so check HeaderTypeExists first when a
            // header is optional.
            if (this.headers.ContainsKey(headerType))
            {
                return (byte[])this.headers[headerType];
            }
            else
            {
                throw new ArgumentException(
                    ObjectExchangeResources.Error_HeaderTypeDoesNotExist);
            }
        }

        public bool HeaderTypeExists(ObjectExchangeHeaderType headerType)
        {
            if (this.headers.ContainsKey(headerType))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The keys are boxed ObjectExchangeHeaderType values, so they copy into the typed array.
        /// Their order is the Hashtable's, not the order GetByteStream writes.
        /// </summary>
        public ObjectExchangeHeaderType[] GetHeaderTypes()
        {
            ObjectExchangeHeaderType[] headerTypes = 
                new ObjectExchangeHeaderType[headers.Count];
            this.headers.Keys.CopyTo(headerTypes, 0);
            return headerTypes;
        }

        public void RemoveHeader(ObjectExchangeHeaderType headerType)
        {
            if (this.headers.ContainsKey(headerType))
            {
                // Throws instead of ignoring an absent type, so removal assumes the caller knows
                // the header is present.
                this.headers.Remove(headerType);
            }
            else
            {
                throw new ArgumentException(
                    ObjectExchangeResources.Error_HeaderTypeDoesNotExist);
            }
        }

        /// <summary>
        /// Gets serialized stream as an array of bytes.
        /// </summary>
        /// <returns>Array of bytes that represents the serialized stream.</returns>
        public byte[] GetByteStream()
        {
            // Start with 3 for the opcode byte and the two length bytes, then add each header's
            // written size. Convert.ToUInt16 throws once one header, or the whole packet, passes
            // 65535 bytes.
            int packetSize = 0;

            MemoryStream requestStream = new MemoryStream();

            BinaryWriter streamWriter = new BinaryWriter(requestStream);

            try
            {
                // The opcode goes first. The seek that follows leaves a two-byte gap past the end
                // of the MemoryStream, which the packet length overwrites once all headers are
                // counted.
                streamWriter.Write((byte)this.Opcode);

                // set-aside room for the packet length.
                streamWriter.Seek(2, SeekOrigin.Current);
                packetSize = 3;

                // pass data to stream object.
                if (this.headers.ContainsKey(ObjectExchangeHeaderType.ObexVersionNumber))
                {
                    // The fixed fields come first and in the order Parse reads them: version,
                    // flags and maximum length for Connect, and flags then constants for SetPath.
                    // The remaining headers follow in the fixed order below, whatever order they
                    // were added in.
                    packetSize += WriteHeaderToStream(
                        ObjectExchangeHeaderType.ObexVersionNumber, streamWriter);
                }
                if (this.headers.ContainsKey(ObjectExchangeHeaderType.Flags))
                {
                    packetSize += WriteHeaderToStream(
                        ObjectExchangeHeaderType.Flags, streamWriter);
                }
                if (this.headers.ContainsKey(ObjectExchangeHeaderType.Constants))
                {
                    packetSize += WriteHeaderToStream(
                        ObjectExchangeHeaderType.Constants, streamWriter);
                }
                if (this.headers.ContainsKey(ObjectExchangeHeaderType.MaxObexPacketLength))
                {
                    packetSize += WriteHeaderToStream(
                        ObjectExchangeHeaderType.MaxObexPacketLength, streamWriter);
                }
                if (this.headers.ContainsKey(ObjectExchangeHeaderType.ConnectionID))
                {
                    packetSize += WriteHeaderToStream(
                        ObjectExchangeHeaderType.ConnectionID, streamWriter);
                }
                if (this.headers.ContainsKey(ObjectExchangeHeaderType.Who))
                {
                    packetSize += WriteHeaderToStream(
                        ObjectExchangeHeaderType.Who, streamWriter);
                }
                if (this.headers.ContainsKey(ObjectExchangeHeaderType.Target))
                {
                    packetSize += WriteHeaderToStream(
                        ObjectExchangeHeaderType.Target, streamWriter);
                }
                if (this.headers.ContainsKey(ObjectExchangeHeaderType.AuthenticationChallenge))
                {
                    packetSize += WriteHeaderToStream(
                        ObjectExchangeHeaderType.AuthenticationChallenge, streamWriter);
                }
                if (this.headers.ContainsKey(ObjectExchangeHeaderType.AuthenticationResponse))
                {
                    packetSize += WriteHeaderToStream(
                        ObjectExchangeHeaderType.AuthenticationResponse, streamWriter);
                }
                if (this.headers.ContainsKey(ObjectExchangeHeaderType.Type))
                {
                    packetSize += WriteHeaderToStream(
                        ObjectExchangeHeaderType.Type, streamWriter);
                }
                if (this.headers.ContainsKey(ObjectExchangeHeaderType.Name))
                {
                    packetSize += WriteHeaderToStream(
                        ObjectExchangeHeaderType.Name, streamWriter);
                }
                if (this.headers.ContainsKey(ObjectExchangeHeaderType.Length))
                {
                    packetSize += WriteHeaderToStream(
                        ObjectExchangeHeaderType.Length, streamWriter);
                }
                if (this.headers.ContainsKey(ObjectExchangeHeaderType.Count))
                {
                    packetSize += WriteHeaderToStream(
                        ObjectExchangeHeaderType.Count, streamWriter);
                }
                if (this.headers.ContainsKey(ObjectExchangeHeaderType.Body))
                {
                    packetSize += WriteHeaderToStream(
                        ObjectExchangeHeaderType.Body, streamWriter);
                }
                if (this.headers.ContainsKey(ObjectExchangeHeaderType.EndOfBody))
                {
                    packetSize += WriteHeaderToStream(
                        ObjectExchangeHeaderType.EndOfBody, streamWriter);
                }
                if (this.headers.ContainsKey(ObjectExchangeHeaderType.Description))
                {
                    packetSize += WriteHeaderToStream(
                        ObjectExchangeHeaderType.Description, streamWriter);
                }
                if (this.headers.ContainsKey(ObjectExchangeHeaderType.TimeISO))
                {
                    packetSize += WriteHeaderToStream(
                        ObjectExchangeHeaderType.TimeISO, streamWriter);
                }
                if (this.headers.ContainsKey(ObjectExchangeHeaderType.Time4ByteVersion))
                {
                    packetSize += WriteHeaderToStream(
                        ObjectExchangeHeaderType.Time4ByteVersion, streamWriter);
                }
                if (this.headers.ContainsKey(ObjectExchangeHeaderType.HTTP))
                {
                    packetSize += WriteHeaderToStream(
                        ObjectExchangeHeaderType.HTTP, streamWriter);
                }
                if (this.headers.ContainsKey(ObjectExchangeHeaderType.ApplicationParameters))
                {
                    packetSize += WriteHeaderToStream(
                        ObjectExchangeHeaderType.ApplicationParameters, streamWriter);
                }
                if (this.headers.ContainsKey(ObjectExchangeHeaderType.ObjectClass))
                {
                    packetSize += WriteHeaderToStream(
                        ObjectExchangeHeaderType.ObjectClass, streamWriter);
                }
                
                // write packet size.
                streamWriter.Seek(1, SeekOrigin.Begin);
                // Example: a Connect with version, flags, a 2-byte maximum length and a 16-byte
                // Target totals 3 + 1 + 1 + 2 + 19 = 26, so the length bytes hold 26. The value
                // passes through ObjectExchangeHelper.FormatUInt16, the same helper Parse applies
                // when reading the length.
                streamWriter.Write(ObjectExchangeHelper.FormatUInt16(Convert.ToUInt16(packetSize)));

                // ToArray returns every byte written, independent of the writer's position after
                // the backfill.
                return requestStream.ToArray();
            }
            finally
            {
                // Closing the BinaryWriter also closes requestStream; the array has already been
                // taken.
                streamWriter.Close();
            }
        }

        /// <summary>
        /// Parses a byte array into Object Exchange headerType and value pairs.
        /// </summary>
        private void Parse(MemoryStream objectExchangeData)
        {
            // Reads the opcode and the packet length, then the fixed fields of Connect or SetPath,
            // then headers until Position reaches packetLength. Bytes beyond packetLength in the
            // stream are ignored. Any failure leaves the headers read so far in the table, because
            // the constructors throw before returning the item.
            if (objectExchangeData == null)
            {
                throw new ArgumentNullException("objectExchangeData");
            }

            // throw exception if we don't at least have a opcode and length provided.
            if (objectExchangeData.Length < 3)
            {
                throw new ArgumentException(
                    ObjectExchangeResources.Error_MinObexPacketSize, "objectExchangeData");
            }

            // create helper object to read the stream.
            BinaryReader dataReader = new BinaryReader(objectExchangeData);

            // parse opcode.
            this.Opcode = (ObjectExchangeOpcode)dataReader.ReadByte();

            // parse packet length.
            ushort packetLength = ObjectExchangeHelper.FormatUInt16(dataReader.ReadUInt16());

            // stop parsing if packet shows a length larger than that what we have.
            if (packetLength > objectExchangeData.Length)
            {
                // The declared length counts from the start of the packet and must not exceed the
                // bytes available. For example, 10 bytes with a declared length of 12 is rejected,
                // while 12 bytes with a declared length of 10 is accepted.
                throw new ObjectExchangeException(
                    ObjectExchangeErrorType.StreamError,
                    ObjectExchangeResources.Error_InvalidObexPacket);
            }
            
            // parse special case headers.
            if (this.Opcode == ObjectExchangeOpcode.Connect)
            {
                // A Connect packet carries version, flags and a two-byte maximum length with no
                // tags, so its headers start at offset 7.
                this.headers.Add(ObjectExchangeHeaderType.ObexVersionNumber, 
                    new byte[] { dataReader.ReadByte() });
                this.headers.Add(ObjectExchangeHeaderType.Flags, 
                    new byte[] { dataReader.ReadByte() });
                this.headers.Add(ObjectExchangeHeaderType.MaxObexPacketLength, 
                    dataReader.ReadBytes(2));
            }
            else if (this.Opcode == ObjectExchangeOpcode.SetPath)
            {
                // A SetPath packet carries flags and constants with no tags, so its headers start
                // at offset 5.
                this.headers.Add(ObjectExchangeHeaderType.Flags, 
                    new byte[] { dataReader.ReadByte() });
                this.headers.Add(ObjectExchangeHeaderType.Constants, 
                    new byte[] { dataReader.ReadByte() });
            }

            // poll until we finish gathering all the headers.
            while (objectExchangeData.Position < packetLength)
            {
                // True when the code is a named header type, so its value is stored. Codes that
                // are not named are skipped by their length, as long as their form is one of those
                // known below.
                bool parsed = false;

                // read the next header type code.
                byte code = dataReader.ReadByte();
                
                // check if we identify this as a valid OBEX header type tag.
                if (Enum.IsDefined(typeof(ObjectExchangeHeaderType), code))
                {
                    parsed = true;
                }

                // check header type: the two high bits give the header's form. Codes 0x10 to 0x3F
                // keep their own value and reach the default case, which reads the version number
                // that opens a connect response.
                byte headerType = (byte)(code < 0x40 ? code & 0xF0 : code & 0xC0);
                // Examples: Name 0x01 gives 0x00, Body 0x48 gives 0x40, ConnectionID 0xCB gives
                // 0xC0, and any code from 0x80 to 0xBF gives 0x80.
                switch (headerType)
                {
                    // Length-prefixed forms: a tag, a two-byte length that includes those 3 bytes,
                    // then the value.
                    case 0x00:
                    case 0x40:
                    {
                        // read lengthy fields.
                        ushort fieldLength = 
                            ObjectExchangeHelper.FormatUInt16(dataReader.ReadUInt16());
                        // The length includes the tag and its own two bytes, so anything under 3
                        // cannot describe a header. A 9 means a 6-byte value, such as the name
                        // "ab" with its terminator.
                        if (fieldLength < 3)
                        {
                            throw new ObjectExchangeException(
                                ObjectExchangeErrorType.StreamError,
                                ObjectExchangeResources.Error_InvalidObexPacket);
                        }

                        // Cannot overflow, because fieldLength is at least 3 here; a length of
                        // exactly 3 gives an empty value.
                        ushort length = Convert.ToUInt16(fieldLength - 3);
                        // A header that claims more bytes than remain before packetLength raises
                        // StreamError before anything is read.
                        EnsureWithinPacket(objectExchangeData, length, packetLength);

                        if (parsed)
                        {
                            // ReadBytes returns a new array holding exactly length bytes, because
                            // the bounds check above passed.
                            this.headers.Add(
                                (ObjectExchangeHeaderType)code, dataReader.ReadBytes(length));
                        }
                        else
                        {
                            // If this is an unrecognized header, skip to the next header.
                            objectExchangeData.Position += length;
                        }
                    }
                    break;
                    // Four-byte forms are a tag and a four-byte value with no length field.
                    case 0xC0:
                    {
                        // read four byte fields.
                        EnsureWithinPacket(objectExchangeData, 4, packetLength);
                        if (parsed)
                        {
                            this.headers.Add(
                                (ObjectExchangeHeaderType)code, dataReader.ReadBytes(4));
                        }
                        else
                        {
                            // If this is an unrecognized header, skip to the next header.
                            objectExchangeData.Position += 4;
                        }
                    }
                    break;
                    // non-defined headers
                    // the first two bits represent the unicode and length status flags.
                    case 0x80:
                    {
                        // The one-byte form is skipped with its value byte. No named header type
                        // has a code from 0x80 to 0xBF, so nothing from this form is stored.
                        EnsureWithinPacket(objectExchangeData, 1, packetLength);
                        objectExchangeData.Position += 1;
                    }
                    break;
                    // Only codes from 0x10 to 0x3F reach here. Position 4 means the code was the
                    // first byte after opcode and length, so a response such as A0 00 07 10 00 xx
                    // xx has 0x10 read as the version, followed by flags and the maximum length.
                    // Connect and SetPath packets start their headers at offset 7 or 5, so this
                    // branch never applies to them.
                    default:
                    {
                        // check if we might be reading the OBEX version number
                        // 4-byte preamble of a H_CONNECT packet (opcode 0x80).
                        if (objectExchangeData.Position == 4)
                        {
                            // The flags byte and the two maximum-length bytes must lie inside the
                            // packet.
                            EnsureWithinPacket(objectExchangeData, 3, packetLength);
                            this.headers.Add(ObjectExchangeHeaderType.ObexVersionNumber, 
                                new byte[] { code });
                            this.headers.Add(ObjectExchangeHeaderType.Flags, 
                                dataReader.ReadBytes(1));
                            this.headers.Add(ObjectExchangeHeaderType.MaxObexPacketLength, 
                                dataReader.ReadBytes(2));
                        }
                        else
                        {
                            // A code from 0x10 to 0x3F anywhere else ends the parse, because its
                            // form and length are unknown.
                            throw new ObjectExchangeException(
                                ObjectExchangeErrorType.StreamError, 
                                ObjectExchangeResources.Error_UnrecognizedCode);
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Ensures that the given number of bytes lies within the packet.
        /// </summary>
        private static void EnsureWithinPacket(MemoryStream data, long count, ushort packetLength)
        {
            // Position is absolute, so with Position 20, count 4 and packetLength 23 the check
            // fails, because 24 > 23.
            if (data.Position + count > packetLength)
            {
                throw new ObjectExchangeException(
                    ObjectExchangeErrorType.StreamError,
                    ObjectExchangeResources.Error_InvalidObexPacket);
            }
        }

        /// <summary>
        /// Writes the value of a Object Exchange command header to a stream.
        /// </summary>
        /// <param name="headerType">The Object Exchange command header to read from.</param>
        /// <param name="streamWriter">The stream writer object to serialize to.</param>
        /// <returns>The length of bytes serialized.</returns>
        private ushort WriteHeaderToStream(ObjectExchangeHeaderType headerType, BinaryWriter streamWriter)
        {
            // Writes one header and returns the bytes written, which GetByteStream adds to the
            // packet length. The value must be present in the table, because the callers check
            // ContainsKey first.
            byte[] headerBytes = (byte[])this.headers[headerType];

            switch (headerType)
            {
                // Fixed Connect and SetPath fields are written as raw value bytes with no tag, so
                // they count only their own length.
                case ObjectExchangeHeaderType.ObexVersionNumber:
                case ObjectExchangeHeaderType.Flags:
                case ObjectExchangeHeaderType.MaxObexPacketLength:
                case ObjectExchangeHeaderType.Constants:
                {
                    // write header value bytes.
                    streamWriter.Write(headerBytes);
                    return Convert.ToUInt16(headerBytes.Length);
                }
                // Returns a fixed 5, which matches only because AddHeader enforces exactly 4 value
                // bytes for these types and Parse always reads 4.
                case ObjectExchangeHeaderType.Count:
                case ObjectExchangeHeaderType.Length:
                case ObjectExchangeHeaderType.Time4ByteVersion:
                case ObjectExchangeHeaderType.ConnectionID:
                {
                    // write header type tag.
                    streamWriter.Write((byte)headerType);
                    // write header value bytes.
                    streamWriter.Write(headerBytes);
                    return 5;
                }
                // Tag, a two-byte length of value + 3, then the value. For example, an 11-byte
                // Type value writes 14 bytes. A value longer than 65532 bytes makes
                // Convert.ToUInt16 throw OverflowException.
                default:
                {
                    // write header type tag.
                    streamWriter.Write((byte)headerType);
                    // write header value length.
                    streamWriter.Write(ObjectExchangeHelper.FormatUInt16(
                        Convert.ToUInt16(headerBytes.Length + 3)));
                    // write header value bytes.
                    streamWriter.Write(headerBytes);
                    return Convert.ToUInt16(headerBytes.Length + 3);
                }
            }
        }
    }
}
