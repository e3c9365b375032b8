/*
 * Joins a password-protected peer mesh as both a receiver and a sender of pictures. Connect hosts
 * this single instance as the IPictureSharer service, so incoming SharePicture calls are written
 * to the cache folder, and it builds a client channel on the same address for outgoing messages.
 * SendPicture loads a local image, scales it so its longer side is at most MaxPictureSize,
 * re-encodes it as JPEG in memory and sends it under its name without the extension. The address,
 * password and cache folder are read once, at construction; MaxPictureSize is read on every send.
 * Close shuts down both the host and the factory.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace EVRITRO.DevKit.P2PPictureShare.PictureShareWpf
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal partial class PictureSharePeerChannel : IPictureSharer
    {
        ChannelFactory<IPictureViewerClient> _channelFactory;
        IPictureSharer _channel;
        EndpointAddress _address;
        ServiceHost _host;
        PictureShareCacheManager _cacheMgr;

        public PictureSharePeerChannel()
        {
            // The cache folder is fixed here. Receivers append .jpg to the name that was sent, so
            // C:\Share\beach.png arrives as beach.jpg.
            _cacheMgr = new PictureShareCacheManager(SettingsWrapper.CacheFolder);
            Connect();
        }

        public void SharePicture(PictureShareMessage message)
        {
            //save message.PictureStream
            _cacheMgr.Save(message.PictureStream, message.PictureName);
        }

        public void Connect()
        {
            //set-up endpoints
            Uri netPeer = new Uri("net.p2p://" + SettingsWrapper.P2PAddress);

            //set up hosting
            NetPeerTcpBinding binding = new NetPeerTcpBinding();

            //use machine local peer name resolution service
            binding.Resolver.Mode = System.ServiceModel.PeerResolvers.PeerResolverMode.Pnrp;
            // The binding only selects password credentials; the host and the client factory each
            // get the same mesh password below.
            binding.Security.Transport.CredentialType = System.ServiceModel.PeerTransportCredentialType.Password;
            // Largest message accepted, in bytes; a shrunk JPEG must stay under that.
            binding.MaxReceivedMessageSize = 1000000;
            binding.ReaderQuotas.MaxDepth = Int32.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
            binding.Security.Mode = SecurityMode.Transport;

            // Hosting an existing instance requires the single-instance mode declared on the
            // class.
            _host = new ServiceHost(this);

            _host.AddServiceEndpoint(typeof(IPictureSharer), binding, netPeer);
            
            _host.Credentials.Peer.MeshPassword = SettingsWrapper.P2PPassword;
            _host.Open();

            //set-up client
            _address = new EndpointAddress(netPeer);
            _channelFactory = new ChannelFactory<IPictureViewerClient>(binding, _address);
            
            _channelFactory.Credentials.Peer.MeshPassword = SettingsWrapper.P2PPassword;
            _channel = _channelFactory.CreateChannel();
        }

        public void SendPicture(String fileName)
        {
            //verify input
            if (fileName == null)
            {
                throw new ArgumentNullException("fileName");
            }

            if (!Path.IsPathRooted(fileName))
            {
                throw new ArgumentException("File does not include full path.", "fileName");
            }

            if (!File.Exists(fileName))
            {
                throw new ArgumentException("File not found.", "fileName");
            }

            //convert picture to memory stream
            MemoryStream ms = new MemoryStream();

            try
            {
                using (Image pic = new Bitmap(fileName))
                {
                    //resize picture to match MaxPictureSize ratio
                    Image reduced = ShrinkImage(pic);

                    reduced.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                    reduced.Dispose();
                }
            }
            catch (ArgumentException)
            {
                // Building a Bitmap throws ArgumentException for a file that is not a readable
                // image, so such a file is skipped without sending anything.
                return; //file doesn't exist or not a picture - bail
            }

            // Rewinding lets the message body be read from its first byte.
            ms.Position = 0; //everything should now be in Stream

            //send message
            _channel.SharePicture(new PictureShareMessage(Path.GetFileNameWithoutExtension(fileName), ms));
        }

        #region helpers

        /// <summary>
        /// With MaxPictureSize 800, a 1600x1200 picture gives a ratio of 0.5 and becomes 800x600,
        /// while a 600x400 picture keeps ratio 0 and the same instance is returned. A
        /// MaxPictureSize of 0 also yields ratio 0, so nothing is scaled.
        /// </summary>
        private Image ShrinkImage(Image img)
        {
            double ratio = 0;
            Image retVal = img;
            UInt32 maxSize = SettingsWrapper.MaxPictureSize;

            //resize picture to match MaxPictureSize ratio
            if (img.Width >= img.Height && img.Width > maxSize)
            {
                ratio = (double)maxSize / (double)img.Width;
            }
            else if (img.Height >= img.Width && img.Height > maxSize)
            {
                ratio = (double)maxSize / (double)img.Height;
            }

            //only need to create a new bitmap if changes need to be made
            if (ratio != 0)
            {
                // The casts truncate, so 1000x333 at ratio 0.8 becomes 800x266.
                int width = (int)(img.Width * ratio);
                int height = (int)(img.Height * ratio);

                retVal = new Bitmap(img, width, height);
            }

            return retVal;
        }

        #endregion

        public void Close()
        {
            //close all channels
            _host.Close();
            _channelFactory.Close();
        }
    }
}
