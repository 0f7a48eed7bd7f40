/*
 * Holds one asset's alarm settings, which AssetInfoData exposes as AlarmRoles: geofencing location
 * IDs, numeric sensitivities and counts, and three families of boolean flags. AlarmIF flags choose
 * which events raise an alarm, RepeateAlarmIF flags cover repeats for some of them, and SirenOn
 * flags choose which events also sound a siren. Nothing here enforces how the families relate, so
 * SirenOnMotion can be true while AlarmIFMotion is false.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObroVan.DataType.Asset
{
    [DataContract]
    public class AssetRolesData
    {
        [DataMember]
        public int AssetID { get; set; }
        /// <summary>
        /// Location IDs only; the list is null unless the sender fills it.
        /// </summary>
        [DataMember]
        public List<int> GeofencingLocationList { get; set; }
        [DataMember]
        public double ReadingGateSensitivety { get; set; }
        [DataMember]
        public double NearstReaderChangeSensitivety { get; set; }
        [DataMember]
        public int NumberToBeSureForNearstReader { get; set; }

        [DataMember]
        public int TimeToMotion { get; set; }

        [DataMember]
        public bool AlarmIFZoneChange { get; set; }
        [DataMember]
        public bool AlarmIFUnAuthZonePass { get; set; }
        [DataMember]
        public bool AlarmIFGatePass { get; set; }
        [DataMember]
        public bool AlarmIFRoomLocatorChange { get; set; }
        [DataMember]
        public bool AlarmIFNearstReaderChange { get; set; }
        /// <summary>
        /// Repeat flags exist for four events only: RoomLocatorChange, NearstReaderChange,
        /// UnAuthZonePass and GatePass. ZoneChange, Lost, UnCovered, Motion, Tamper, NotDetected
        /// and Panic have none.
        /// </summary>
        [DataMember]
        public bool RepeateAlarmIFRoomLocatorChange { get; set; }
        [DataMember]
        public bool RepeateAlarmIFNearstReaderChange { get; set; }
        [DataMember]
        public bool RepeateAlarmIFUnAuthZonePass { get; set; }
        [DataMember]
        public bool RepeateAlarmIFGatePass { get; set; }
        [DataMember]
        public bool AlarmIFLost { get; set; }
        [DataMember]
        public bool AlarmIFUnCovered { get; set; }
        [DataMember]
        public bool AlarmIFMotion { get; set; }
        [DataMember]
        public bool AlarmIFTamper { get; set; }
        [DataMember]
        public bool AlarmIFNotDetected { get; set; }
        [DataMember]
        public bool AlarmIFPanic { get; set; }
        /// <summary>
        /// There are nine siren flags. UnCovered and NearstReaderChange have an AlarmIF flag but no
        /// SirenOn flag with a matching name, and SirenOnLocationChange matches no AlarmIF name
        /// exactly.
        /// </summary>
        [DataMember]
        public bool SirenOnLost { get; set; }
        [DataMember]
        public bool SirenOnMotion { get; set; }
        [DataMember]
        public bool SirenOnTamper { get; set; }
        [DataMember]
        public bool SirenOnNotDetected { get; set; }
        [DataMember]
        public bool SirenOnUnAuthZone { get; set; }
        [DataMember]
        public bool SirenOnGate { get; set; }
        [DataMember]
        public bool SirenOnZoneChange { get; set; }
        [DataMember]
        public bool SirenOnLocationChange { get; set; }
        [DataMember]
        public bool SirenOnPanic { get; set; }
        
    }
}
