/*
 * Declares an interface whose implementers expose their Variant objects through a read-only list.
 */
using System.Collections.Generic;

namespace KimUtils.eKim.Interfaces
{
    public interface IeKim
    {
        List<Variant> Variant { get; }
    }
}
