using System;
using System.ComponentModel;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// Base of an entry of the recent items list: its name, when it was added and the list it
    /// belongs to. Each kind says whether it may enter the list and how it is saved as XML.
    /// </summary>
    public abstract class RecentItem : IRecentItem, INotifyPropertyChanged
    {
        private string _name;
        private DateTime _dateAdded;

        protected RecentItem(RecentItems parentItems)
        {
            ParentItems = parentItems;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public RecentItems ParentItems { get; internal set; }

        public string Name
        {
            get => _name;
            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged(nameof(Name));
                }
            }
        }

        public DateTime DateAdded
        {
            get => _dateAdded;
            set
            {
                if (_dateAdded != value)
                {
                    _dateAdded = value;
                    RaisePropertyChanged(nameof(DateAdded));
                }
            }
        }

        public abstract bool CanAdd();

        public abstract XElement GetXML();

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
