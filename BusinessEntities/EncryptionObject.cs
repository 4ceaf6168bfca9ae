/*
 * Pairs a piece of text with a choice of DES or Rijndael; both properties just read and write
 * their fields, with no checks.
 */
namespace MyCryptographyService.BusinessEntities
{
    public class EncryptionObject
    {
        private string text;
        private EncryptionAlgorithm encryptionAlgorithm;

        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }

        public EncryptionAlgorithm EncryptionAlgorithm
        {
            get
            {
                return encryptionAlgorithm;
            }
            set
            {
                encryptionAlgorithm = value;
            }
        }
    }

    /// <summary>
    /// Unnumbered members count from zero, so DES is 0 and Rijndael is 1.
    /// </summary>
    public enum EncryptionAlgorithm
    {
        DES,
        Rijndael
    }
}
