/*
 * Minimal bindable window model: setting ImportWindowTitle raises PropertyChanged for that name,
 * and WindowIcon always returns null, so an icon binding gets no image.
 */
using System.ComponentModel;
using System.Windows.Media;

using BRARAREL.LinxBrowser.Misc;
using BRARAREL.LinxBrowser.Properties;

namespace BRARAREL.LinxBrowser.ViewModels
{
    public class BasicWindowViewModel : INotifyPropertyChanged
    {
        private string importWindowTitle;

        public string ImportWindowTitle
        {
            get
            {
                return importWindowTitle;
            }
            set
            {
                importWindowTitle = value;
                OnPropertyChanged("ImportWindowTitle");
            }
        }

        public System.Windows.Media.ImageSource WindowIcon
        {
            get
            {
                return null;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached; the ImportWindowTitle setter calls it
        /// on every set, even when the value is unchanged.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
