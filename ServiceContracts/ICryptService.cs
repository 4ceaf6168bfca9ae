/*
 * Declares the three request and response operations the host exposes; clients must use this
 * contract and namespace, since both shape the SOAP messages each side expects.
 */
using System.ServiceModel;

using MyCryptographyService.MessageContracts;

namespace MyCryptographyService.ServiceContracts
{
    /// <summary>
    /// The operations CryptServiceBase implements, in the service's own namespace.
    /// </summary>
    [ServiceContract(Namespace = "http://cryptservice.example/")]
    public interface ICryptService
    {
        [OperationContract]
        EncryptStringResponse EncryptString(EncryptStringRequest request);

        [OperationContract]
        DecryptStringResponse DecryptString(DecryptStringRequest request);

        [OperationContract]
        HashStringResponse HashString(HashStringRequest request);
    }
}
