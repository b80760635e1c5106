/*
 * A preparation item with a number, PDF page, audio file and duration, plus its list of answers.
 */
using System;
using System.Collections.Generic;

namespace KimUtils.Kim.Interfaces
{
    public interface IPreparation
    {
        int Number { get; set; }
        int PDFPageNumber { get; set; }
        string WavFile { get; set; }
        TimeSpan Duration { get; set; }
        List<Answer> Answers { get; set; }
    }
}
