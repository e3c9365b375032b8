/*
 * Defines the one-way peer operation that hands a named picture stream to the receiving peers.
 */
using System.ServiceModel;

namespace EVRITRO.DevKit.P2PPictureShare.PictureShareWpf
{
    [ServiceContract]
    internal interface IPictureSharer
    {
        [OperationContract(IsOneWay = true)]
        void SharePicture(PictureShareMessage message);        
    }
}
