namespace AutomaticCashManager.Client.Glory
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.glory.co.jp/bruebox.xsd")]
    public class RBW10RomVerType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string apField;
        
        private string bVControlField;
        
        private string bVDownloadField;
        
        private string bVSettingField;
        
        private string bVFormatField;
        
        private string bVPLDField;
        
        private string bootField;
        
        private string iPLField;
        
        private string fPGAField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string AP {
            get {
                return this.apField;
            }
            set {
                this.apField = value;
                this.RaisePropertyChanged("AP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string BVControl {
            get {
                return this.bVControlField;
            }
            set {
                this.bVControlField = value;
                this.RaisePropertyChanged("BVControl");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string BVDownload {
            get {
                return this.bVDownloadField;
            }
            set {
                this.bVDownloadField = value;
                this.RaisePropertyChanged("BVDownload");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string BVSetting {
            get {
                return this.bVSettingField;
            }
            set {
                this.bVSettingField = value;
                this.RaisePropertyChanged("BVSetting");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string BVFormat {
            get {
                return this.bVFormatField;
            }
            set {
                this.bVFormatField = value;
                this.RaisePropertyChanged("BVFormat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string BVPLD {
            get {
                return this.bVPLDField;
            }
            set {
                this.bVPLDField = value;
                this.RaisePropertyChanged("BVPLD");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Boot {
            get {
                return this.bootField;
            }
            set {
                this.bootField = value;
                this.RaisePropertyChanged("Boot");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string IPL {
            get {
                return this.iPLField;
            }
            set {
                this.iPLField = value;
                this.RaisePropertyChanged("IPL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string FPGA {
            get {
                return this.fPGAField;
            }
            set {
                this.fPGAField = value;
                this.RaisePropertyChanged("FPGA");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
