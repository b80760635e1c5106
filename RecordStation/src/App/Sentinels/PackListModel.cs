/*
 * Pairs a text value with two BindingList collections of data packs, one for each pack type.
 */
using System.ComponentModel;
using RecordStation.Classes.Model;

namespace App.Sentinels
{
    internal class PackListModel
    {
        public string Info { get; set; }

        public BindingList<ParticipantDataPackIs> packs { get; set; }

        public BindingList<ParticipantDataPackGia9> packs9 { get; set; }
    }
}
