/*
 * WCF message contract that carries one HashObject in the SOAP body, held in a private field
 * behind a property.
 */
using System.ServiceModel;

using MyCryptographyService.DataContracts;

namespace MyCryptographyService.MessageContracts
{
    /// <summary>
    /// Unwrapped: the HashObject element is placed directly in the body.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class HashStringRequest
    {
        private HashObject hashObject;
        [MessageBodyMember(Name = "HashObject")]
        public HashObject HashObject
        {
            get
            {
                return this.hashObject;
            }
            set
            {
                this.hashObject = value;
            }
        }
    }
}
