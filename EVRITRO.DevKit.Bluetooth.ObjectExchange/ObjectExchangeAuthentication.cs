using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace EVRITRO.DevKit.Bluetooth.ObjectExchange
{
    /// <summary>
    /// OBEX authentication challenge data: an MD5 nonce made from the hashing parameters and
    /// the private key, and the request digest the challenged side must answer with.
    /// </summary>
    public class AuthenticateChallenge : IAuthenticateChallenge
    {
        private byte[] privateKey;
        private byte[] nonce;
        private bool requestUserId;
        private bool readOnly;
        private string realm;

        /// <summary>
        /// Gets or sets the private key (the shared password).
        /// </summary>
        public byte[] PrivateKey
        {
            get { return privateKey; }
            set { privateKey = value; }
        }

        /// <summary>
        /// Gets the nonce made by GenerateNonce.
        /// </summary>
        public byte[] Nonce
        {
            get { return nonce; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the client is asked for a user id.
        /// </summary>
        public bool RequestUserId
        {
            get { return requestUserId; }
            set { requestUserId = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the client gets read only access.
        /// </summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; }
        }

        /// <summary>
        /// Gets or sets the realm shown to the client.
        /// </summary>
        public string Realm
        {
            get { return realm; }
            set { realm = value; }
        }

        /// <summary>
        /// Makes the nonce as MD5(parameters ":" private key); a byte array parameter is taken
        /// as is, any other in its invariant text form (UTF-8), for example a time stamp.
        /// </summary>
        /// <param name="hashingParameters">parameters to use when generating the nonce</param>
        /// <returns>true if the nonce was generated, false without a private key</returns>
        public bool GenerateNonce(params object[] hashingParameters)
        {
            if (privateKey == null)
            {
                return false;
            }

            MemoryStream seed = new MemoryStream();
            foreach (object parameter in hashingParameters)
            {
                byte[] bytes = parameter as byte[];
                if (bytes == null)
                {
                    bytes = Encoding.UTF8.GetBytes(
                        Convert.ToString(parameter, CultureInfo.InvariantCulture));
                }

                seed.Write(bytes, 0, bytes.Length);
            }

            nonce = AuthenticateResponse.Digest(seed.ToArray(), privateKey);
            return true;
        }

        /// <summary>
        /// Generates the digest a client knowing the private key answers the nonce with, to
        /// compare with the request digest received.
        /// </summary>
        /// <returns>byte array with the digest, or null without a nonce or key</returns>
        public byte[] GenerateRequestDigest()
        {
            return AuthenticateResponse.Digest(nonce, privateKey);
        }
    }

    /// <summary>
    /// OBEX authentication response data: the request digest MD5(nonce ":" password) answering
    /// a challenge's nonce.
    /// </summary>
    public class AuthenticateResponse : IAuthenticateResponse
    {
        private byte[] privateKey;
        private string userId;
        private byte[] nonce;

        /// <summary>
        /// Gets or sets the private key (the shared password).
        /// </summary>
        public byte[] PrivateKey
        {
            get { return privateKey; }
            set { privateKey = value; }
        }

        /// <summary>
        /// Gets or sets the optional user id sent with the response.
        /// </summary>
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// Gets or sets the nonce received in the challenge.
        /// </summary>
        public byte[] Nonce
        {
            get { return nonce; }
            set { nonce = value; }
        }

        /// <summary>
        /// Generates the request digest MD5(nonce ":" private key).
        /// </summary>
        /// <returns>byte array with the digest, or null without a nonce or key</returns>
        public byte[] GenerateRequestDigest()
        {
            return Digest(nonce, privateKey);
        }

        /// <summary>
        /// Returns MD5(first ":" key), or null when either part is missing.
        /// </summary>
        internal static byte[] Digest(byte[] first, byte[] key)
        {
            if ((first == null) || (key == null))
            {
                return null;
            }

            byte[] input = new byte[first.Length + 1 + key.Length];
            Buffer.BlockCopy(first, 0, input, 0, first.Length);
            input[first.Length] = (byte)':';
            Buffer.BlockCopy(key, 0, input, first.Length + 1, key.Length);

            using (MD5 md5 = MD5.Create())
            {
                return md5.ComputeHash(input);
            }
        }
    }
}
