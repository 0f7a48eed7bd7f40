/*
 * Holds a tag's ID and type name for data binding. Each setter raises PropertyChanged with its own
 * property name on every set, even when the new value equals the old one.
 */
using System.ComponentModel;

namespace ObroVan.AssetTracking.ViewModel
{
    public class AssetTagViewModel : INotifyPropertyChanged
    {
        private string _TagID;
        private string _TagTypeName;

        public string TagID 
        { 
            set 
            { 
                _TagID = value;
                // The null check skips the notification when no listener is subscribed.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("TagID"));
                }
            }
            get
            {
                return _TagID;
            }
        }

        public string TagTypeName 
        { 
            set 
            { 
                _TagTypeName = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("TagTypeName"));
                }
            }
            get
            {
                return _TagTypeName;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Lets callers raise a change notification for any property name; the name is not checked
        /// against this class's properties.
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(info));
        }
    }
}
