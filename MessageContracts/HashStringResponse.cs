/*
 * WCF message contract whose SOAP body carries a single string, exposed as ReturnValue.
 */
using System.ServiceModel;

namespace MyCryptographyService.MessageContracts
{
    /// <summary>
    /// Unwrapped, so the ReturnValue element sits directly in the body.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class HashStringResponse
    {
        private string returnValue;
        [MessageBodyMember(Name = "ReturnValue")]
        public string ReturnValue
        {
            get
            {
                return this.returnValue;
            }
            set
            {
                this.returnValue = value;
            }
        }
    }
}
