/*
 * A console driver that takes a verb from the first argument, checks the argument count for that
 * verb, and calls the matching ObroVan.Common helper or builds an AssetAlarmData. Any other input
 * prints the usage text to standard error. It returns 2 on a usage error and 0 otherwise.
 * Exceptions from the helpers, from parsing or from file access are not caught.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Xml;
using ObroVan.Common;
using ObroVan.DataType.Alarm;

namespace ObroVanExample
{
    /// <summary>
    /// One short console program over ObroVan.Common and ObroVan.DataType.
    /// </summary>
    public static class Program
    {
        const string Usage = @"usage: ObroVanExample.exe VERB ARGS
  tag ID [TYPE]           FormatTag4D(ID, TYPE) and ShortTag(ID)
  compress IN OUT         deflate the file IN into OUT
  decompress IN OUT       inflate the file IN into OUT
  resize IMAGE OUT        a JPEG of IMAGE, 512 pixels wide
  alarm TAGID ALARMTYPE   an AssetAlarmData's AlarmKey and XML";

        public static async Task<int> Main(string[] args)
        {
            // With no arguments the verb is empty and falls through to the usage branch.
            string verb = args.Length > 0 ? args[0] : "";
            if (verb == "tag" && (args.Length == 2 || args.Length == 3))
            {
                // Without a TYPE argument the one-argument overload is used; a non-numeric TYPE
                // makes int.Parse throw.
                Console.WriteLine(args.Length == 3 ? Helper.FormatTag4D(args[1], int.Parse(args[2])) : Helper.FormatTag4D(args[1]));
                Console.WriteLine(Helper.ShortTag(args[1]));
            }
            else if (verb == "compress" && args.Length == 3)
                File.WriteAllBytes(args[2], await Helper.Compress(args[1]));
            else if (verb == "decompress" && args.Length == 3)
                File.WriteAllBytes(args[2], await Helper.Decompress(File.ReadAllBytes(args[1])));
            else if (verb == "resize" && args.Length == 3)
                ImageHelper.ResizeImage(args[1], args[2]);
            else if (verb == "alarm" && args.Length == 3)
            {
                // Enum.Parse ignores case here, so "lost" and "Lost" give the same AlarmType; an
                // unknown name throws.
                AssetAlarmData alarm = new AssetAlarmData
                {
                    AlarmID = Guid.NewGuid(),
                    AlarmTime = DateTime.Now,
                    TagID = args[1],
                    TagType = TagType.Passive,
                    AlarmType = (AlarmType)Enum.Parse(typeof(AlarmType), args[2], true)
                };
                Console.WriteLine(alarm.AlarmKey);
                // The writer is disposed before the closing newline, so its XML is flushed to the
                // console first.
                using (XmlWriter writer = XmlWriter.Create(Console.Out, new XmlWriterSettings { Indent = true }))
                    new DataContractSerializer(typeof(AssetAlarmData)).WriteObject(writer, alarm);
                Console.WriteLine();
            }
            else
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            return 0;
        }
    }
}
