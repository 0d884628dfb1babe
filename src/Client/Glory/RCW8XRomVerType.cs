namespace AutomaticCashManager.Client.Glory
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.glory.co.jp/bruebox.xsd")]
    public class RCW8XRomVerType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string apField;
        
        private string bvField;
        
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
        public string BV {
            get {
                return this.bvField;
            }
            set {
                this.bvField = value;
                this.RaisePropertyChanged("BV");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Boot {
            get {
                return this.bootField;
            }
            set {
                this.bootField = value;
                this.RaisePropertyChanged("Boot");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string IPL {
            get {
                return this.iPLField;
            }
            set {
                this.iPLField = value;
                this.RaisePropertyChanged("IPL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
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
