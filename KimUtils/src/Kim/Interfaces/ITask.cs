/*
 * A numbered, labelled task of a given TaskType with its list of preparations.
 */
using System;
using System.Collections.Generic;

namespace KimUtils.Kim.Interfaces
{
    public interface ITask
    {
        int Number { get; set; }
        string Label { get; set; }
        TaskType Type { get; set; }
        List<Preparation> Preparations { get; set; }
    }
}
