using System.ServiceModel;

namespace EVRITRO.DevKit.P2PPictureShare.PictureShareWpf
{
    /// <summary>
    /// The client channel type that ChannelFactory creates: the picture-share contract together
    /// with the channel's own open/close members.
    /// </summary>
    internal interface IPictureViewerClient : IPictureSharer, IClientChannel
    {
    }
}
