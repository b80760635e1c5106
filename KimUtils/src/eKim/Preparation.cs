/*
 * Packaged preparation: the sound is carried inline as AudioFile bytes, Duration is an int, and
 * the answers are nested under protobuf tag 5.
 */
using KimUtils.eKim.Interfaces;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace KimUtils.eKim
{
    [Serializable]
    [ProtoContract]
    public class Preparation: IPreparation
    {
        [ProtoMember(1)]
        public int Number { get; set; }

        [ProtoMember(2)]
        public int PDFPageNumber { get; set; }

        [ProtoMember(3)]
        public byte[] AudioFile { get; set; }

        [ProtoMember(4)]
        public int Duration { get; set; }

        [ProtoMember(5)]
        public List<Answer> Answers { get; set; }

        public Preparation()
        {
            Number = 0;
            PDFPageNumber = 0;
            Duration =0;
            // Starts empty, so a preparation with no answers on the wire still has a usable list.
            Answers = new List<Answer>();
        }
    }
}
