/*
 * Keeps the IS station's per-session state: current participant, current pack, pack list and
 * emergency-stop callbacks. Assigning a participant clears the collections of the participant and
 * background recorders. Emergency-stop handlers are stored in private delegates, and the public
 * getters return them combined with a logging handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using RecordStation.Classes.Model;
using SearchOption = System.IO.SearchOption;

namespace RecordStation.Classes.Manager
{
    #region Oral manager IS

    public class OralManagerIs : BaseManager
    {
        private const string TAG = nameof(OralManagerIs);

        private ParticipantOfflineIs _currentParticipant;

        private ParticipantDataPackIs _currentPack;

        private List<ParticipantDataPackIs> _packList;

        /// <summary>
        ///     Current participant
        /// </summary>
        public ParticipantOfflineIs CurrentParticipant
        {
            get { return _currentParticipant; }
            set
            {
                _currentParticipant = value;
                // Clearing both recorders here means data gathered for the previous participant is
                // dropped as soon as a new one is assigned.
                ParticipantRecorder.ReSetCollections();
                BackgroundRecorder.ReSetCollections();
            }
        }

        /// <summary>
        ///     Current pack of the call job
        /// </summary>
        public ParticipantDataPackIs CurrentPack => _currentPack;

        /// <summary>
        ///     List of packs
        /// </summary>
        public List<ParticipantDataPackIs> PackList
        {
            get { return _packList; }
            set
            {
                _packList = value;
                logger.Debug($@"{TAG}: setPackList: {value}");
            }
        }

        private Action<string> _onEmergencyStop;
        private Action _onEmergencyStopKimRecord;

        /// <summary>
        ///     Emergency stop all recordings and playing samples
        /// </summary>
        public Action EmergencyStop
        {
            set
            {
                // Appends rather than replaces, and the wrapper ignores the message.
                _onEmergencyStop += (msg) =>
                {
                    value();
                };
            }
        }

        public Action<string> OnEmergencyStop
        {
            // Each read builds a new combined delegate; if nothing is stored, the result is just
            // the logger, so invoking it still logs.
            get { return _onEmergencyStop + (msg => logger.Error($"{TAG}: Emergency stop due to {msg}")); }
            // Assignment replaces everything, including wrappers added earlier through
            // EmergencyStop.
            set { _onEmergencyStop = value; }
        }

        public Action OnEmergencyStopKimRecord
        {
            get { return _onEmergencyStopKimRecord + (() => logger.Error($"{TAG}: Emergency stop due to KIM is unavailable!")); }
            set { _onEmergencyStopKimRecord = value; }
        }
    }

    #endregion
}
