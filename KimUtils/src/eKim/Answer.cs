/*
 * Packaged answer: the sound is carried inline as AudioFile bytes instead of a file name, and
 * Duration is a plain int. Protobuf tags 1 to 4 fix the layout.
 */
using KimUtils.eKim.Interfaces;
using ProtoBuf;
using System;

namespace KimUtils.eKim
{
    [Serializable]
    [ProtoContract]
    public class Answer : IAnswer
    {
        [ProtoMember(1)]
        public int Number { get; set; }

        [ProtoMember(2)]
        public int PDFPageNumber { get; set; }

        [ProtoMember(3)]
        public byte[] AudioFile { get; set; }

        [ProtoMember(4)]
        public int Duration { get; set; }

        public Answer()
        {
            Number = 0;
            PDFPageNumber = 0;
            Duration = 0;
        }
    }
}
