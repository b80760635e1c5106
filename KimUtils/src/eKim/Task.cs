/*
 * Packaged task with number, label and preparations under protobuf tags 1 to 3. There is no Type
 * field here.
 */
using KimUtils.eKim.Interfaces;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace KimUtils.eKim
{
    [Serializable]
    [ProtoContract]
    public class Task: ITask
    {
        [ProtoMember(1)]
        public int Number { get; set; }

        [ProtoMember(2)]
        public string Label { get; set; }

        /// <summary>
        /// Starts empty in the constructor, so a task read without preparations still has a list.
        /// </summary>
        [ProtoMember(3)]
        public List<Preparation> Preparations { get; set; }

        public Task()
        {
            Number = 0;
            Label = string.Empty;
            Preparations = new List<Preparation>();
        }
    }
}
