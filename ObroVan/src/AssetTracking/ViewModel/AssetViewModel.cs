/*
 * Copies an AssetAlarmData once into a flat object with settable properties for a card to bind to.
 * Later changes to the source alarm are not seen.
 */
using System;
using ObroVan.Common;
using ObroVan.DataType.Alarm;

namespace ObroVan.AssetTracking.ViewModel
{
    /// <summary>
    /// An asset alarm as its card shows it.
    /// </summary>
    public class AssetViewModel
    {
        public AssetViewModel(AssetAlarmData Alarm)
        {
            AlarmID = Alarm.AlarmID;
            LocationID = Alarm.LocationID;
            AssetName = Alarm.AssetName;
            // Stored already formatted by FormatTag4D with the alarm's tag type, so TagID holds
            // display text rather than the raw ID.
            TagID = Helper.FormatTag4D(Alarm.TagID, Alarm.TagTypeID);
            ClassName = Alarm.ClassName;
            LocationName = Alarm.LocationName;
            ZoneName = Alarm.ZoneName;
            AlarmType = Alarm.AlarmType;
            AlarmTime = Alarm.AlarmTime;
        }

        public Guid AlarmID { get; set; }
        public int LocationID { get; set; }
        public string AssetName { get; set; }
        public string TagID { get; set; }
        public string ClassName { get; set; }
        public string LocationName { get; set; }
        public string ZoneName { get; set; }
        public AlarmType AlarmType { get; set; }
        public DateTime AlarmTime { get; set; }
    }
}
