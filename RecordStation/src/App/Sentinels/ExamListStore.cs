/*
 * ExamListStore and LogBuffer each keep a static list of log lines that all instances of that
 * class share, and each exposes it through Log; ExamListStore also carries a settable list of
 * loaded exams.
 */
using System;
using System.Collections.Generic;

namespace App.Sentinels
{
    internal partial class ExamListStore
    {
        private List<RecordStation.Classes.LoadExam> examList;
        private static List<string> LogTexts = new List<string>();
        
        public List<RecordStation.Classes.LoadExam> ExamList { get => examList; set => examList = value; }
        public string Log => ConcatLog();

        /// <summary>
        /// Joins the lines anew on every read of Log, so nothing is cached between reads.
        /// </summary>
        private string ConcatLog() => string.Join(Environment.NewLine, LogTexts);
    }
    
    internal partial class LogBuffer
    {
        private string gmchmessage = "";
        private string msg = "";
        private string done2count = "";
        private static List<string> LogTexts = new List<string>();
        
        public string Log => ConcatLog();

        private string ConcatLog() => string.Join(Environment.NewLine, LogTexts);
    }
}
