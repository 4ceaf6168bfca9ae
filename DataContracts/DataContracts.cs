/*
 * Defines serializable data contracts for two request shapes, each a string paired with an enum
 * that picks an algorithm, all under one XML namespace. The data contract serializer matches
 * properties by contract name and Order, and enum values by their EnumMember strings.
 */
using System.Runtime.Serialization;

namespace MyCryptographyService.DataContracts
{
    [KnownType(typeof(HashType))]
    [DataContract(Name = "HashObject", Namespace = "http://contracts.example")]
    public class HashObject
    {
        private string stringToHash;
        /// <summary>
        /// IsRequired is false, so a message without this element still deserializes and leaves the
        /// field null; Order 0 places it before HashType.
        /// </summary>
        [DataMember(Name = "StringToHash", IsRequired = false, Order = 0)]
        public string StringToHash
        {
            get { return this.stringToHash; }
            set { this.stringToHash = value; }
        }

        private HashType hashType;
        /// <summary>
        /// If this element is absent, the field keeps its default, MD5, the enum's first member.
        /// </summary>
        [DataMember(Name = "HashType", IsRequired = false, Order = 1)]
        public HashType HashType
        {
            get { return this.hashType; }
            set { this.hashType = value; }
        }
    }

    [DataContract(Name = "HashType", Namespace = "http://contracts.example")]
    public enum HashType
    {
        /// <summary>
        /// Value sets the string written on the wire, independent of the C# member name.
        /// </summary>
        [EnumMember(Value = "MD5")]
        MD5,
        [EnumMember(Value = "SHA256")]
        SHA256        
    }

    [DataContract(Name = "EncryptionObject", Namespace = "http://contracts.example")]
    [KnownType(typeof(EncryptionAlgorithm))]
    public class EncryptionObject
    {
        private string text;
        [DataMember(Name = "Text", IsRequired = false, Order = 0)]
        public string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }

        private EncryptionAlgorithm encryptionAlgorithm;
        /// <summary>
        /// If this element is absent, the field keeps its default, DES.
        /// </summary>
        [DataMember(Name = "EncryptionAlgorithm", IsRequired = false, Order = 1)]
        public EncryptionAlgorithm EncryptionAlgorithm
        {
            get { return this.encryptionAlgorithm; }
            set { this.encryptionAlgorithm = value; }
        }
    }

    [DataContract(Name = "EncryptionAlgorithm", Namespace = "http://contracts.example")]
    public enum EncryptionAlgorithm
    {
        [EnumMember(Value="DES")]
        DES,

        [EnumMember(Value="Rijndael")]
        Rijndael
    }
}
