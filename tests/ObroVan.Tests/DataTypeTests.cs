/*
 * xUnit tests for the alarm and hardware data types. They check the numeric AlarmTypeID and the
 * AlarmKey built from an alarm's ID and type. They also check which members survive a
 * DataContractSerializer write and read through a memory stream.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using ObroVan.DataType.Alarm;
using ObroVan.DataType.Hardware;
using Xunit;

namespace ObroVan.Tests
{
    public class DataTypeTests
    {
        /// <summary>
        /// Writes and reads back with one serializer, so the result is a new instance built only
        /// from the serialized members.
        /// </summary>
        static T RoundTrip<T>(T value)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                // Rewound so that ReadObject starts at the first written byte.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void AlarmType_SetsAlarmTypeIdAndKeys()
        {
            AssetAlarmData asset = new AssetAlarmData { TagID = "A7", AlarmType = AlarmType.Lost };
            HardwareAlarmData hardware = new HardwareAlarmData { HardwareID = 12, AlarmType = AlarmType.Disconnect };

            // Lost maps to 1 and Disconnect to 13. Each key joins the tag or hardware ID and that
            // number with a colon: "A7:1" and "12:13".
            Assert.Equal(1, asset.AlarmTypeID);
            Assert.Equal("A7:1", asset.AlarmKey);
            Assert.Equal(13, hardware.AlarmTypeID);
            Assert.Equal("12:13", hardware.AlarmKey);
        }

        [Fact]
        public void AssetAlarmData_SurvivesDataContractRoundTrip()
        {
            AssetAlarmData alarm = new AssetAlarmData
            {
                AlarmID = Guid.NewGuid(),
                LocationID = 4,
                AlarmType = AlarmType.Motion,
                AlarmTime = new DateTime(2026, 1, 2, 3, 4, 5),
                TagID = "E200",
                TagType = TagType.Passive,
                AssetName = "Ring",
                ZoneID = 9,
                AssetWeight = 1.25m
            };

            AssetAlarmData copy = RoundTrip(alarm);

            Assert.Equal(alarm.AlarmID, copy.AlarmID);
            Assert.Equal(4, copy.LocationID);
            Assert.Equal(AlarmType.Motion, copy.AlarmType);
            // DateTime equality compares ticks only, so a change of Kind alone would not fail this
            // check.
            Assert.Equal(alarm.AlarmTime, copy.AlarmTime);
            Assert.Equal(TagType.Passive, copy.TagType);
            Assert.Equal("Ring", copy.AssetName);
            Assert.Equal(9, copy.ZoneID);
            Assert.Equal(1.25m, copy.AssetWeight);
            // After the round trip the key is "E200:2", Motion's type number being 2.
            Assert.Equal("E200:2", copy.AlarmKey);
        }

        [Fact]
        public void HardwareAlarmData_SurvivesDataContractRoundTrip()
        {
            HardwareAlarmData alarm = new HardwareAlarmData
            {
                AlarmID = Guid.NewGuid(),
                HardwareID = 12,
                HardwareIP = "10.0.0.5",
                HardwareType = HardwareType.ActiveReader,
                AlarmType = AlarmType.Disconnect
            };

            HardwareAlarmData copy = RoundTrip(alarm);

            Assert.Equal(alarm.AlarmID, copy.AlarmID);
            Assert.Equal("10.0.0.5", copy.HardwareIP);
            Assert.Equal(HardwareType.ActiveReader, copy.HardwareType);
            // The hardware key also matches the one built before serialization.
            Assert.Equal("12:13", copy.AlarmKey);
        }

        [Fact]
        public void HardwareData_DoesNotCarryCheckStatusValue()
        {
            HardwareData copy = RoundTrip(new HardwareData { HardwareID = 3, HardwareType = HardwareType.Camera, CheckStatusValue = true });

            Assert.Equal(3, copy.HardwareID);
            // CheckStatusValue was set true but comes back false, so the round trip does not carry
            // it.
            Assert.False(copy.CheckStatusValue);
        }
    }
}
