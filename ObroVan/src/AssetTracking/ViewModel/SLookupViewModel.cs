namespace ObroVan.AssetTracking.ViewModel
{
    /// <summary>
    /// A key and value pair for look-up lists, such as the saved users on the login window.
    /// </summary>
    public class SLookupViewModel
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
