/*
 * Displays licensing details in a window that binds to its own properties. The constructor starts
 * Init on a background task. Init reads the product key and a feature bit field through CopyMinder
 * calls, turns the low three bits into a node limit and higher bits into module names, then raises
 * one PropertyChanged with an empty name so every binding refreshes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Text;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Reflection;

namespace VellaNia_Host.Windows
{
    /// <summary>
    /// Interaction logic for LicenseInfoPopup.xaml
    /// </summary>
    public partial class LicenseInfoPopup : Window , INotifyPropertyChanged
    {
        #region Constructor
        public LicenseInfoPopup()
        {
            InitializeComponent();
            // Bindings in the XAML resolve against this window's own properties.
            this.DataContext = this;

            IsLoading = true;
            Task.Factory.StartNew(Init);
        }
        #endregion

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Properties
        /// <summary>
        /// These are plain auto-properties, so bindings see new values only after Init raises
        /// PropertyChanged.
        /// </summary>
        public bool IsLoading { get; set; }

        public string ProductKey { get; set; }
        public string ProductVersion { get; set; }
        public string SystemLimit { get; set; } 
        public List<string> Modules { get; set; }
        #endregion

        #region Private Methods
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Init()
        {
            // Get product key
            StringBuilder app_name = new StringBuilder ();
            app_name.Capacity = 30;

            // The native call fills the builder, and ToString then reads the key out of it.
            int rValue = RENVAREN.UI.CopyMinder.CM_GetProductKeyA(app_name);
            ProductKey = app_name.ToString();

            // Get System limitations
            int productIds = 0;
            int retvalue = RENVAREN.UI.CopyMinder.CM_GetFeatures(ref productIds);
            BitVector32 bits1 = new BitVector32(productIds);
            // The section covers bits 0–2, values 0–7; for example, productIds 0x2B (binary
            // 101011) gives 011 = 3, so the limit is "25,000 Node". Values 0, 6 and 7 match no
            // case and leave SystemLimit null.
            BitVector32.Section s1 = BitVector32.CreateSection(7);
            switch (bits1[s1])
            {
                case 1: SystemLimit = "1,000 Node"; break;
                case 2: SystemLimit = "10,000 Node"; break;
                case 3: SystemLimit = "25,000 Node"; break;
                case 4: SystemLimit = "50,000 Node"; break;
                case 5: SystemLimit = "Unlimited Nodes"; break;
            }

            // Get Licensed modules
            BitArray ar = new BitArray(new int[] { productIds });
            // idx is 2, so the checks below read bits 4 through 10, above the limit bits; for
            // example, 0x40 sets bit 6 (idx+4) and adds Load Flow.
            int idx = 1 << 1;
            Modules = new List<string>();
            if (ar[idx + 4]) Modules.Add("Load Flow Module");
            if (ar[idx + 5]) Modules.Add("Short Circuit Module");
            if (ar[idx + 3]) Modules.Add("Operations Module");
            if (ar[idx + 2]) Modules.Add("ESRI Import Module");
            if (ar[idx + 6]) Modules.Add("Arc Flash Module");
            if (ar[idx + 7]) Modules.Add("Phase Balancing Module");
            if (ar[idx + 8]) Modules.Add("Capacitor Optimization Module");
            if (ar[idx + 7]) Modules.Add("Open Point Optimization Module");

            // Product Version
            ProductVersion = "2.4.1.77";

            IsLoading = false;

            // An empty property name tells WPF that all properties changed.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(""));
        }

        private string GetVersion()
        {
            string version = "";
            try
            {
                // Any failure here is swallowed, and the method then returns an empty string.
                version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            catch { }
            return version;
        }

        #endregion
    }
}
