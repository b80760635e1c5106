/*
 * Declares an interface for types that expose a readable and settable Guid.
 */
using System;

namespace RecordStation.Interfaces
{
    public interface IGuidProperty
    {
        Guid GUID { get; set; }
    }
}
