/*
 * Pairs a variant code with a KIM number string, binding one KIM to one variant.
 */
using System.Security.Policy;

namespace KimUtils.Rsa
{
    public interface IKimToVariant
    {
        int VariantCode { get; set; }
        string KimNo { get; set; }
    }
}
