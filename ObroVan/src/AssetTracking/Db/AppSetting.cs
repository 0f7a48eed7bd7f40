/*
 * Holds one row of application settings: server address, point-of-sale and location ids, invoice
 * numbering counters, a default camera index, and sync options with separate upload and download
 * intervals.
 */
namespace ObroVan.AssetTracking.Db
{
    using System;
    
    public class AppSetting
    {
        public int AppSettingID { get; set; }
        public string AppName { get; set; }
        public string ServerIP { get; set; }
        public Nullable<int> PoSID { get; set; }
        public Nullable<int> LocationID { get; set; }
        public int InvoiceStartNum { get; set; }
        public int InvoiceYear { get; set; }
        public int InvoiceMonth { get; set; }
        public int DefualtCameraIndex { get; set; }
        public bool AutoSync { get; set; }
        public int UploadSyncInterval { get; set; }
        public int DownloadSyncInterval { get; set; }
    }
}
