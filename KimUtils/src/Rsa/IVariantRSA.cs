/*
 * Declares an interface with no members for the RSA part of KimUtils.
 */
namespace KimUtils.Rsa
{
    public interface IVariantRSA
    {
    }
}
