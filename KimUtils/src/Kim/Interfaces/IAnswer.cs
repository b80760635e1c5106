/*
 * An answer item with its number, PDF page, audio file name and duration.
 */
using System;

namespace KimUtils.Kim.Interfaces
{
    public interface IAnswer
    {
        int Number { get; set; }
        int PDFPageNumber { get; set; }
        string WavFile { get; set; }
        TimeSpan Duration { get; set; }
    }
}
