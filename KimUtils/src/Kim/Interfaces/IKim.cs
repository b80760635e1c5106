/*
 * A KIM holding one Variant that can save and load itself, returning messages.
 */
using System.Collections.Generic;

namespace KimUtils.Kim.Interfaces
{
    public interface IKim
    {
        Variant Variant { get; set; }
        List<string> Save(string path);
        List<string> Load(string path);
    }
}
