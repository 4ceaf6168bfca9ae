/*
 * Passes encryption, decryption and hashing requests straight to a CryptManager held in a field
 * and returns its string result unchanged, with no checks added here.
 */
using MyCryptographyService.BusinessEntities;
using MyCryptographyService.DataAccess;

namespace MyCryptographyService.BusinessLogic
{
    public class CryptographyServiceBusinessLogic
    {
        /// <summary>
        /// Each instance creates its own CryptManager on construction, and all three methods share
        /// it.
        /// </summary>
        private CryptManager manager = new CryptManager();

        public string EncryptString(EncryptionObject encryptionObject)
        {
            return manager.EncryptString(encryptionObject);
        }

        public string DecryptString(EncryptionObject encryptionObject)
        {
            return manager.DecryptString(encryptionObject);
        }

        public string HashString(HashObject hashObject)
        {
            return manager.HashString(hashObject);
        }
    }
}
