/*
 * Declares an interface with no members, so implementing it adds no code.
 */
namespace KimUtils.eKim.Interfaces
{
    public interface IVariant
    {
    }
}
