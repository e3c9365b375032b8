/*
 * Unit tests for ObjectExchangeItem, the OBEX packet class. Each test builds a packet in memory,
 * serializes it with GetByteStream, parses the bytes back and compares headers, with no device or
 * network involved. Together they cover the fixed fields of Connect and SetPath, skipping of
 * unknown headers, rejection of malformed input and of conflicting or wrongly sized headers, and
 * the authentication challenge and response digests.
 */
namespace EVRITRO.DevKit.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using EVRITRO.DevKit.Bluetooth.ObjectExchange;
    using Xunit;

    public class ObjectExchangeTests
    {
        /// <summary>
        /// Computes the expected digest independently of the code under test: MD5 over the nonce
        /// bytes followed by the ASCII text ":" and the password.
        /// </summary>
        private static byte[] Md5(byte[] nonce, string password)
        {
            using (MD5 md5 = MD5.Create())
            {
                return md5.ComputeHash(nonce.Concat(Encoding.ASCII.GetBytes(":" + password)).ToArray());
            }
        }

        [Fact]
        public void PutPacketSurvivesGetByteStreamAndParsing()
        {
            ObjectExchangeItem put = new ObjectExchangeItem(ObjectExchangeOpcode.Put);
            put.AddHeader(ObjectExchangeHeaderType.Name, "a.txt");
            put.AddHeader(ObjectExchangeHeaderType.Type, "text/plain");
            put.AddHeader(ObjectExchangeHeaderType.Length, new byte[] { 0, 0, 1, 0 });
            // Header values come as a string, a byte array or a stream, so each input form is
            // covered.
            put.AddHeader(ObjectExchangeHeaderType.Body, new MemoryStream(new byte[] { 1, 2, 3 }));

            byte[] bytes = put.GetByteStream();
            // PacketSize has to agree with the serialized length.
            Assert.Equal(put.PacketSize, bytes.Length);
            // The opcode byte is followed by the length as two bytes, high byte first. The high
            // byte is 0 here because the packet is under 256 bytes, which is why casting
            // bytes.Length to a byte suffices.
            Assert.Equal(new byte[] { 0x02, 0, (byte)bytes.Length }, bytes.Take(3));
            // BitConverter.ToString writes bytes as hyphen-separated hex pairs, so Contains finds
            // the expected run anywhere in the packet regardless of where that header sits.
            Assert.Contains("01-00-0F-00-61-00-2E-00-74-00-78-00-74-00-00", BitConverter.ToString(bytes));

            // Parsing from an array and parsing from a stream must produce the same item.
            foreach (ObjectExchangeItem parsed in new[] { new ObjectExchangeItem(bytes), new ObjectExchangeItem(new MemoryStream(bytes)) })
            {
                Assert.Equal(ObjectExchangeOpcode.Put, parsed.Opcode);
                // GetHeader returns the raw value including its terminating null. The name comes
                // back as big-endian UTF-16 and the type as ASCII.
                Assert.Equal("a.txt\0", Encoding.BigEndianUnicode.GetString(parsed.GetHeader(ObjectExchangeHeaderType.Name)));
                Assert.Equal("text/plain\0", Encoding.ASCII.GetString(parsed.GetHeader(ObjectExchangeHeaderType.Type)));
                Assert.Equal(new byte[] { 0, 0, 1, 0 }, parsed.GetHeader(ObjectExchangeHeaderType.Length));
                Assert.Equal(new byte[] { 1, 2, 3 }, parsed.GetHeader(ObjectExchangeHeaderType.Body));
                Assert.Equal(4, parsed.GetHeaderTypes().Length);
                // Serializing the parsed item again gives the same bytes.
                Assert.Equal(bytes, parsed.GetByteStream());
            }

            // Headers of unknown codes are skipped by their form: byte sequence, one byte, four bytes.
            ObjectExchangeItem unknown = new ObjectExchangeItem(new byte[]
                { 0xA0, 0x00, 0x12, 0x5F, 0x00, 0x04, 0xAA, 0x9F, 0x01, 0xDF, 1, 2, 3, 4, 0x49, 0x00, 0x04, 0x07 });
            // Only the known header survives. The unknown ones are stepped over rather than
            // causing an error.
            Assert.Equal(new[] { ObjectExchangeHeaderType.EndOfBody }, unknown.GetHeaderTypes());
            Assert.Equal(new byte[] { 0x07 }, unknown.GetHeader(ObjectExchangeHeaderType.EndOfBody));
        }

        [Fact]
        public void ConnectAndSetPathKeepTheirFixedFields()
        {
            byte[] target = Guid.NewGuid().ToByteArray();
            ObjectExchangeItem connect = new ObjectExchangeItem(ObjectExchangeOpcode.Connect);
            // These fixed fields are set through AddHeader like headers but are placed directly
            // after the packet length.
            connect.AddHeader(ObjectExchangeHeaderType.ObexVersionNumber, new byte[] { 0x10 });
            connect.AddHeader(ObjectExchangeHeaderType.Flags, new byte[] { 0x00 });
            connect.AddHeader(ObjectExchangeHeaderType.MaxObexPacketLength, new byte[] { 0x20, 0x00 });
            connect.AddHeader(ObjectExchangeHeaderType.Target, target);
            byte[] bytes = connect.GetByteStream();
            // The worked length is 26: 3 bytes of opcode and length, 4 bytes of fixed fields, and
            // 19 bytes for the target header, which is the 16-byte GUID plus 3 bytes of header id
            // and length.
            Assert.Equal(new byte[] { 0x80, 0, 26, 0x10, 0x00, 0x20, 0x00, 0x46, 0, 19 }, bytes.Take(10));
            ObjectExchangeItem parsed = new ObjectExchangeItem(bytes);
            Assert.Equal(new byte[] { 0x20, 0x00 }, parsed.GetHeader(ObjectExchangeHeaderType.MaxObexPacketLength));
            Assert.Equal(target, parsed.GetHeader(ObjectExchangeHeaderType.Target));

            // The response carries the same fields before its headers, under a response code.
            ObjectExchangeItem response = new ObjectExchangeItem(ObjectExchangeOpcode.SuccessFinal);
            response.AddHeader(ObjectExchangeHeaderType.ObexVersionNumber, new byte[] { 0x10 });
            response.AddHeader(ObjectExchangeHeaderType.Flags, new byte[] { 0x01 });
            response.AddHeader(ObjectExchangeHeaderType.MaxObexPacketLength, new byte[] { 0x04, 0x00 });
            response.AddHeader(ObjectExchangeHeaderType.ConnectionID, new byte[] { 0, 0, 0, 7 });
            // Parsing the response's bytes recovers the version, flags and maximum length as well
            // as the ConnectionID header.
            parsed = new ObjectExchangeItem(response.GetByteStream());
            Assert.Equal(new byte[] { 0x10 }, parsed.GetHeader(ObjectExchangeHeaderType.ObexVersionNumber));
            Assert.Equal(new byte[] { 0x01 }, parsed.GetHeader(ObjectExchangeHeaderType.Flags));
            Assert.Equal(new byte[] { 0x04, 0x00 }, parsed.GetHeader(ObjectExchangeHeaderType.MaxObexPacketLength));
            Assert.Equal(new byte[] { 0, 0, 0, 7 }, parsed.GetHeader(ObjectExchangeHeaderType.ConnectionID));

            ObjectExchangeItem setPath = new ObjectExchangeItem(ObjectExchangeOpcode.SetPath);
            setPath.AddHeader(ObjectExchangeHeaderType.Flags, new byte[] { 0x02 });
            setPath.AddHeader(ObjectExchangeHeaderType.Constants, new byte[] { 0x00 });
            setPath.AddHeader(ObjectExchangeHeaderType.Name, "d");
            parsed = new ObjectExchangeItem(setPath.GetByteStream());
            Assert.Equal(new byte[] { 0x02 }, parsed.GetHeader(ObjectExchangeHeaderType.Flags));
            Assert.Equal(new byte[] { 0x00 }, parsed.GetHeader(ObjectExchangeHeaderType.Constants));
            // The name "d" is encoded as two bytes of big-endian UTF-16 plus a two-byte null
            // terminator.
            Assert.Equal(new byte[] { 0, 0x64, 0, 0 }, parsed.GetHeader(ObjectExchangeHeaderType.Name));
        }

        [Fact]
        public void MalformedPacketsThrowStreamError()
        {
            byte[][] malformed =
            {
                new byte[] { 0x82, 0x00, 0x09, 0x48, 0x00, 0x04, 0x01 },             // shorter than stated
                new byte[] { 0x82, 0x00, 0x07, 0x48, 0x00, 0x08, 0x01, 0x02, 0x03 }, // header past the end
                new byte[] { 0x82, 0x00, 0x06, 0x48, 0x00, 0x02 },                   // header length under 3
            };
            foreach (byte[] data in malformed)
            {
                // Assert.Throws returns the exception, so each malformed packet must fail
                // specifically with StreamError.
                Assert.Equal(ObjectExchangeErrorType.StreamError,
                    Assert.Throws<ObjectExchangeException>(() => new ObjectExchangeItem(data)).ErrorType);
            }
        }

        [Fact]
        public void HeaderRulesRefuseConflictsAndWrongLengths()
        {
            ObjectExchangeItem get = new ObjectExchangeItem(ObjectExchangeOpcode.GetFinal);
            get.AddHeader(ObjectExchangeHeaderType.ConnectionID, new byte[] { 0, 0, 0, 1 });
            // While ConnectionID is present, Target is refused, and a second ConnectionID is
            // refused as a duplicate.
            Assert.Throws<InvalidOperationException>(() => get.AddHeader(ObjectExchangeHeaderType.Target, new byte[] { 1 }));
            Assert.Throws<ArgumentException>(() => get.AddHeader(ObjectExchangeHeaderType.ConnectionID, new byte[] { 0, 0, 0, 2 }));
            Assert.StartsWith("The value of header Length must be 4",
                Assert.Throws<ArgumentException>(() => get.AddHeader(ObjectExchangeHeaderType.Length, new byte[] { 1 })).Message);
            // After removal, GetHeader throws ArgumentException instead of returning null.
            get.RemoveHeader(ObjectExchangeHeaderType.ConnectionID);
            Assert.False(get.HeaderTypeExists(ObjectExchangeHeaderType.ConnectionID));
            Assert.Throws<ArgumentException>(() => get.GetHeader(ObjectExchangeHeaderType.ConnectionID));

            ObjectExchangeItem response = new ObjectExchangeItem(ObjectExchangeOpcode.SuccessFinal);
            response.AddHeader(ObjectExchangeHeaderType.ConnectionID, new byte[] { 0, 0, 0, 1 });
            // In a response, Target is accepted next to ConnectionID. After Body has been added,
            // EndOfBody is refused.
            response.AddHeader(ObjectExchangeHeaderType.Target, new byte[] { 1 });
            response.AddHeader(ObjectExchangeHeaderType.Body, new byte[] { 1 });
            Assert.Throws<InvalidOperationException>(() => response.AddHeader(ObjectExchangeHeaderType.EndOfBody, new byte[0]));
        }

        [Fact]
        public void ChallengeIsAnsweredWithMd5OfNonceAndPassword()
        {
            AuthenticateChallenge challenge = new AuthenticateChallenge();
            // The shared password, as bytes, which both sides must hold for the digests to match.
            challenge.PrivateKey = Encoding.ASCII.GetBytes("secret");
            challenge.RequestUserId = true;
            challenge.Realm = "files";
            // The ticks only seed the nonce, and true means one was produced.
            Assert.True(challenge.GenerateNonce(DateTime.UtcNow.Ticks));
            ObjectExchangeItem server = new ObjectExchangeItem(ObjectExchangeOpcode.UnauthorizedFinal);
            server.ObjectExchangeSecurityModel = new ObjectExchangeSecurity { ChallengeData = challenge };
            // The security model has to be set first, as the last test shows.
            server.AddAuthenticationChallengeHeader();

            byte[] value = new ObjectExchangeItem(server.GetByteStream()).GetHeader(ObjectExchangeHeaderType.AuthenticationChallenge);
            // Tag 0 with length 16 precedes the nonce at offsets 2 to 17, and the test pins the
            // bytes from offset 18 as a fixed run.
            Assert.Equal(new byte[] { 0, 16 }, value.Take(2));
            Assert.Equal(new byte[] { 1, 1, 1, 2, 5 }, value.Skip(18).Take(5));
            byte[] nonce = value.Skip(2).Take(16).ToArray();
            Assert.Equal(challenge.Nonce, nonce);

            AuthenticateResponse answer = new AuthenticateResponse();
            answer.PrivateKey = Encoding.ASCII.GetBytes("secret");
            answer.UserId = "me";
            answer.Nonce = nonce;
            ObjectExchangeItem client = new ObjectExchangeItem(ObjectExchangeOpcode.GetFinal);
            client.ObjectExchangeSecurityModel = new ObjectExchangeSecurity { ResponseData = answer };
            client.AddAuthenticationResponseHeader();

            value = new ObjectExchangeItem(client.GetByteStream()).GetHeader(ObjectExchangeHeaderType.AuthenticationResponse);
            byte[] digest = Md5(nonce, "secret");
            // The expected value is three tag-length-value parts: tag 0 with the 16-byte digest,
            // tag 1 with the two-byte user id "me", and tag 2 with the 16-byte nonce.
            byte[] expected = new byte[] { 0, 16 }.Concat(digest).Concat(new byte[] { 1, 2, (byte)'m', (byte)'e', 2, 16 }).Concat(nonce).ToArray();
            Assert.Equal(expected, value);
            // The challenge side derives the same digest from its own key and nonce, which is what
            // a response is checked against.
            Assert.Equal(digest, challenge.GenerateRequestDigest());
        }

        [Fact]
        public void AuthenticationWithoutSecurityModelThrows()
        {
            ObjectExchangeItem item = new ObjectExchangeItem(ObjectExchangeOpcode.Connect);
            // Both authentication headers need ObjectExchangeSecurityModel, and without it they
            // throw before anything is added.
            Assert.Throws<InvalidOperationException>(() => item.AddAuthenticationChallengeHeader());
            Assert.Throws<InvalidOperationException>(() => item.AddAuthenticationResponseHeader());
        }
    }
}
