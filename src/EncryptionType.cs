/*
 * Byte-sized choice of encryption: None is 0 and SRTP is 1.
 */
namespace ExtensionWrapper
{
    public enum EncryptionType : byte
    {
        Type_None = 0,
        Type_SRTP,
    }
}
