/*
 * Carries one shared picture across the peer channel, with the file name sent as a message header
 * and the picture stream sent as the body.
 */
using System;
using System.IO;
using System.ServiceModel;

namespace EVRITRO.DevKit.P2PPictureShare.PictureShareWpf
{
    [MessageContract]
    internal class PictureShareMessage
    {
        [MessageHeader]
        private String _fileName; //metadata - can be encrypted

        [MessageBodyMember]
        private Stream _pictureStream;

        public String PictureName { get { return _fileName; } }
        public Stream PictureStream { get { return _pictureStream; } }

        /// <summary>
        /// Leaves both fields null; only the two-argument constructor rejects null values.
        /// </summary>
        public PictureShareMessage()
        {

        }

        public PictureShareMessage(String fileName, Stream pictureStream)
        {
            if (fileName == null)
            {
                throw new ArgumentNullException("fileName");
            }

            if (pictureStream == null)
            {
                throw new ArgumentNullException("pictureStream");
            }

            _fileName = fileName;
            _pictureStream = pictureStream;
        }
    }
}
