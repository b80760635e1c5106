/*
 * Pairs a text value with two BindingList collections of offline participants, one for each
 * participant type.
 */
using System.ComponentModel;
using RecordStation.Classes.Model;

namespace App.Sentinels
{
    internal class ParticipantListModel
    {
        public string Info { get; set; }

        public BindingList<ParticipantOfflineIs> parts { get; set; }

        public BindingList<ParticipantOfflineGia9> parts9 { get; set; }
    }
}
