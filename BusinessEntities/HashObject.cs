namespace MyCryptographyService.BusinessEntities
{
    /// <summary>
    /// Business Entity class. Serves the purpose of conveying "Hash" information
    /// between different layers.
    /// </summary>
    public class HashObject
    {
        /// <summary>
        /// Holds whatever the caller assigns, including null or empty; no check happens here.
        /// </summary>
        private string stringToHash;
        /// <summary>
        /// Starts as MD5 when never assigned, because MD5 is the first enum member and so the
        /// default zero value.
        /// </summary>
        private HashType hashType;

        /// <summary>
        /// indicates the string that needs to be hashed
        /// </summary>
        public string StringToHash
        {
            get
            {
                return stringToHash;
            }
            set
            {
                stringToHash = value;
            }
        }

        /// <summary>
        /// indicates the type of algorithm to be used to hash the 
        /// StringToHash
        /// </summary>
        public HashType HashType
        {
            get
            {
                return hashType;
            }
            set
            {
                hashType = value;
            }
        }
    }

    /// <summary>
    /// Enumeration that defines the different hash algorithms that are available in 
    /// our Cryptography service.
    /// </summary>
    public enum HashType
    {
        /// <summary>
        /// means do MD5
        /// </summary>
        MD5,

        /// <summary>
        /// means do SHA256
        /// </summary>
        SHA256

    }
}
