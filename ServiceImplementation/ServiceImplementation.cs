/*
 * Exposes string encryption, decryption and hashing as a WCF service. Each operation translates
 * the request's data-contract object into a business entity, passes it to a business-logic object
 * and wraps the returned value in a new response message. The translators copy fields one to one
 * and convert enums by numeric value.
 */
using System;
using System.Linq;
using MyCryptographyService.ServiceContracts;
using MyCryptographyService.DataContracts;
using MyCryptographyService.BusinessLogic;
using MyCryptographyService.BusinessEntities;
using MyCryptographyService.MessageContracts;
using System.ServiceModel;
using System.Security.Permissions;

namespace MyCryptographyService.ServiceImplementation
{
    /// <summary>
    /// Each overload builds a new object from a non-null argument; passing null throws
    /// NullReferenceException when its fields are read.
    /// </summary>
    public static class EncryptionObjectTranslator
    {
        public static DataContracts.EncryptionObject TranslateEncryptionObjectToEncryptionObject(MyCryptographyService.BusinessEntities.EncryptionObject from)
        {
            MyCryptographyService.DataContracts.EncryptionObject to = new MyCryptographyService.DataContracts.EncryptionObject();

            to.Text = from.Text;
            // The cast keeps the underlying number, not the member name, so both enums must give
            // matching members equal values; a number with no member passes through as an
            // undefined value without error.
            to.EncryptionAlgorithm = (MyCryptographyService.DataContracts.EncryptionAlgorithm)from.EncryptionAlgorithm;

            return to;
        }

        public static MyCryptographyService.BusinessEntities.EncryptionObject TranslateEncryptionObjectToEncryptionObject(MyCryptographyService.DataContracts.EncryptionObject from)
        {
            MyCryptographyService.BusinessEntities.EncryptionObject to = new MyCryptographyService.BusinessEntities.EncryptionObject();

            to.Text = from.Text;
            to.EncryptionAlgorithm = (MyCryptographyService.BusinessEntities.EncryptionAlgorithm)from.EncryptionAlgorithm;

            return to;
        }
    }

    public static class HashObjectTranslator
    {
        public static DataContracts.HashObject TranslateHashObjectToHashObject(MyCryptographyService.BusinessEntities.HashObject from)
        {
            MyCryptographyService.DataContracts.HashObject to = new MyCryptographyService.DataContracts.HashObject();

            to.StringToHash = from.StringToHash;
            to.HashType = (MyCryptographyService.DataContracts.HashType)from.HashType;

            return to;
        }

        public static MyCryptographyService.BusinessEntities.HashObject TranslateHashObjectToHashObject(MyCryptographyService.DataContracts.HashObject from)
        {
            MyCryptographyService.BusinessEntities.HashObject to = new MyCryptographyService.BusinessEntities.HashObject();

            to.StringToHash = from.StringToHash;
            to.HashType = (MyCryptographyService.BusinessEntities.HashType)from.HashType;

            return to;
        }
    }

    /// <summary>
    /// PerSession instancing keeps one instance for a session, and Single concurrency lets that
    /// instance run one call at a time, so the business-logic field is not touched by concurrent
    /// calls.
    /// </summary>
    [ServiceBehavior(Name = "CryptService", Namespace = "http://cryptservice.example/", InstanceContextMode=InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Single)]
    public abstract class CryptServiceBase : ICryptService
    {
        /// <summary>
        /// The base returns null, so a subclass that does not override an operation answers with a
        /// null response.
        /// </summary>
        public virtual EncryptStringResponse EncryptString(EncryptStringRequest request)
        {
            return null;
        }



        public virtual DecryptStringResponse DecryptString(DecryptStringRequest request)
        {
            return null;
        }



        public virtual HashStringResponse HashString(HashStringRequest request)
        {
            return null;
        }
    }



    public class CryptService : CryptServiceBase
    {
        /// <summary>
        /// Created with each service instance, so one business-logic object serves all calls that
        /// reach that instance.
        /// </summary>
        protected CryptographyServiceBusinessLogic businessLogic = new CryptographyServiceBusinessLogic();

        public override EncryptStringResponse EncryptString(EncryptStringRequest request)
        {
            EncryptStringResponse response = new EncryptStringResponse();

            // A null request or EncryptionObject throws before the business logic runs.
            response.ReturnValue = businessLogic.EncryptString(EncryptionObjectTranslator.TranslateEncryptionObjectToEncryptionObject(request.EncryptionObject));
            
            return response;
        }



        public override DecryptStringResponse DecryptString(DecryptStringRequest request)
        {
            DecryptStringResponse response = new DecryptStringResponse();

            // Decryption reuses the encryption translator, so it takes the same
            // text-plus-algorithm shape.
            response.ReturnValue = businessLogic.DecryptString(EncryptionObjectTranslator.TranslateEncryptionObjectToEncryptionObject(request.EncryptionObject));
            
            return response;
        }



        public override HashStringResponse HashString(HashStringRequest request)
        {
            HashStringResponse response = new HashStringResponse();

            response.ReturnValue = businessLogic.HashString(HashObjectTranslator.TranslateHashObjectToHashObject(request.HashObject));
            
            return response;
        }
    }
}
