/*
 * WCF message contract that carries one EncryptionObject in the SOAP body, stored in a private
 * field behind a property.
 */
using System.ServiceModel;

using MyCryptographyService.DataContracts;

namespace MyCryptographyService.MessageContracts
{
    /// <summary>
    /// Unwrapped: the member is placed directly in the body, with no wrapper element around it.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class DecryptStringRequest
    {
        private EncryptionObject encryptionObject;
        [MessageBodyMember(Name = "EncryptionObject")]
        public EncryptionObject EncryptionObject
        {
            get
            {
                return this.encryptionObject;
            }
            set
            {
                this.encryptionObject = value;
            }
        }
    }
}
