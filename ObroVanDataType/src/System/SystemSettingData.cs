/*
 * Holds SMS, proxy and mail settings with enable flags and an IsCurrent marker. It is the only
 * type here without [DataContract], so DataContractSerializer treats it as a plain type and
 * includes every public read-write property.
 */
namespace ObroVan.DataType.System
{
    public class SystemSettingData
    {
        public int SystemSettingID { get; set; }
        public string SMSRequestURL { get; set; }
        public string SMSUser { get; set; }
        public string SMSPass { get; set; }
        public string ProxyURL { get; set; }
        public string ProxyUserName { get; set; }
        public string ProxyUserPassword { get; set; }
        public string WebMailServer { get; set; }
        public int WebMailPort { get; set; }
        public string ServerEmail { get; set; }
        public string ServerEmailPassword { get; set; }
        public bool EnableSms { get; set; }
        public bool EnableEmail { get; set; }
        public bool IsCurrent { get; set; }
    }
}
