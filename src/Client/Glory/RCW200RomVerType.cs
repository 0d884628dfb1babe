namespace AutomaticCashManager.Client.Glory {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.glory.co.jp/bruebox.xsd")]
    public class RCW200RomVerType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string mAIN_TOTAL_VERSIONField;
        
        private string mAIN_FW_VERSIONField;
        
        private string mAIN_FPGA_VERSIONField;
        
        private string rECOGNITION_UNIT_MODEL_CODEField;
        
        private string rECOGNITION_UNIT_NAMEField;
        
        private string rECOGNITION_UNIT_TOTAL_VERSIONField;
        
        private string rECOGNITION_UNIT_FUNCTION_VERSIONField;
        
        private string rECOGNITION_UNIT_SERIAL_NUMBERField;
        
        private string rECOGNITION_TOTAL_VERSION1Field;
        
        private string rECOGNITION_TOTAL_VERSION1_APField;
        
        private string rECOGNITION_TOTAL_VERSION1_AP1Field;
        
        private string rECOGNITION_TOTAL_VERSION1_AP2Field;
        
        private string rECOGNITION_TOTAL_VERSION1_AP3Field;
        
        private string rECOGNITION_TOTAL_VERSION1_AP4Field;
        
        private string rECOGNITION_TOTAL_VERSION1_FPGA1Field;
        
        private string rECOGNITION_TOTAL_VERSION1_FPGA2Field;
        
        private string rECOGNITION_TOTAL_VERSION1_FPGA3Field;
        
        private string rECOGNITION_TOTAL_VERSION2_ISOField;
        
        private string rECOGNITION_TOTAL_VERSION2_DETAIL_INFField;
        
        private string rECOGNITION_TOTAL_VERSION2_VERSIONField;
        
        private string rECOGNITION_TOTAL_VERSION2_MARKET_VERSIONField;
        
        private string rECOGNITION_TOTAL_VERSION2_DETAIL_INF2Field;
        
        private string dEVICE_SERIAL_NUMBERField;
        
        private string dEVICE_HARDWARE_REVISIONField;
        
        private string iF_CASSETTE_SERIAL_NUMBERField;
        
        private string iNSTALL_DATEField;
        
        private TemplateVersionType[] templateVersionsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string MAIN_TOTAL_VERSION {
            get {
                return this.mAIN_TOTAL_VERSIONField;
            }
            set {
                this.mAIN_TOTAL_VERSIONField = value;
                this.RaisePropertyChanged("MAIN_TOTAL_VERSION");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string MAIN_FW_VERSION {
            get {
                return this.mAIN_FW_VERSIONField;
            }
            set {
                this.mAIN_FW_VERSIONField = value;
                this.RaisePropertyChanged("MAIN_FW_VERSION");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MAIN_FPGA_VERSION {
            get {
                return this.mAIN_FPGA_VERSIONField;
            }
            set {
                this.mAIN_FPGA_VERSIONField = value;
                this.RaisePropertyChanged("MAIN_FPGA_VERSION");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string RECOGNITION_UNIT_MODEL_CODE {
            get {
                return this.rECOGNITION_UNIT_MODEL_CODEField;
            }
            set {
                this.rECOGNITION_UNIT_MODEL_CODEField = value;
                this.RaisePropertyChanged("RECOGNITION_UNIT_MODEL_CODE");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string RECOGNITION_UNIT_NAME {
            get {
                return this.rECOGNITION_UNIT_NAMEField;
            }
            set {
                this.rECOGNITION_UNIT_NAMEField = value;
                this.RaisePropertyChanged("RECOGNITION_UNIT_NAME");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string RECOGNITION_UNIT_TOTAL_VERSION {
            get {
                return this.rECOGNITION_UNIT_TOTAL_VERSIONField;
            }
            set {
                this.rECOGNITION_UNIT_TOTAL_VERSIONField = value;
                this.RaisePropertyChanged("RECOGNITION_UNIT_TOTAL_VERSION");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string RECOGNITION_UNIT_FUNCTION_VERSION {
            get {
                return this.rECOGNITION_UNIT_FUNCTION_VERSIONField;
            }
            set {
                this.rECOGNITION_UNIT_FUNCTION_VERSIONField = value;
                this.RaisePropertyChanged("RECOGNITION_UNIT_FUNCTION_VERSION");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string RECOGNITION_UNIT_SERIAL_NUMBER {
            get {
                return this.rECOGNITION_UNIT_SERIAL_NUMBERField;
            }
            set {
                this.rECOGNITION_UNIT_SERIAL_NUMBERField = value;
                this.RaisePropertyChanged("RECOGNITION_UNIT_SERIAL_NUMBER");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string RECOGNITION_TOTAL_VERSION1 {
            get {
                return this.rECOGNITION_TOTAL_VERSION1Field;
            }
            set {
                this.rECOGNITION_TOTAL_VERSION1Field = value;
                this.RaisePropertyChanged("RECOGNITION_TOTAL_VERSION1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string RECOGNITION_TOTAL_VERSION1_AP {
            get {
                return this.rECOGNITION_TOTAL_VERSION1_APField;
            }
            set {
                this.rECOGNITION_TOTAL_VERSION1_APField = value;
                this.RaisePropertyChanged("RECOGNITION_TOTAL_VERSION1_AP");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string RECOGNITION_TOTAL_VERSION1_AP1 {
            get {
                return this.rECOGNITION_TOTAL_VERSION1_AP1Field;
            }
            set {
                this.rECOGNITION_TOTAL_VERSION1_AP1Field = value;
                this.RaisePropertyChanged("RECOGNITION_TOTAL_VERSION1_AP1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string RECOGNITION_TOTAL_VERSION1_AP2 {
            get {
                return this.rECOGNITION_TOTAL_VERSION1_AP2Field;
            }
            set {
                this.rECOGNITION_TOTAL_VERSION1_AP2Field = value;
                this.RaisePropertyChanged("RECOGNITION_TOTAL_VERSION1_AP2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string RECOGNITION_TOTAL_VERSION1_AP3 {
            get {
                return this.rECOGNITION_TOTAL_VERSION1_AP3Field;
            }
            set {
                this.rECOGNITION_TOTAL_VERSION1_AP3Field = value;
                this.RaisePropertyChanged("RECOGNITION_TOTAL_VERSION1_AP3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string RECOGNITION_TOTAL_VERSION1_AP4 {
            get {
                return this.rECOGNITION_TOTAL_VERSION1_AP4Field;
            }
            set {
                this.rECOGNITION_TOTAL_VERSION1_AP4Field = value;
                this.RaisePropertyChanged("RECOGNITION_TOTAL_VERSION1_AP4");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string RECOGNITION_TOTAL_VERSION1_FPGA1 {
            get {
                return this.rECOGNITION_TOTAL_VERSION1_FPGA1Field;
            }
            set {
                this.rECOGNITION_TOTAL_VERSION1_FPGA1Field = value;
                this.RaisePropertyChanged("RECOGNITION_TOTAL_VERSION1_FPGA1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string RECOGNITION_TOTAL_VERSION1_FPGA2 {
            get {
                return this.rECOGNITION_TOTAL_VERSION1_FPGA2Field;
            }
            set {
                this.rECOGNITION_TOTAL_VERSION1_FPGA2Field = value;
                this.RaisePropertyChanged("RECOGNITION_TOTAL_VERSION1_FPGA2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string RECOGNITION_TOTAL_VERSION1_FPGA3 {
            get {
                return this.rECOGNITION_TOTAL_VERSION1_FPGA3Field;
            }
            set {
                this.rECOGNITION_TOTAL_VERSION1_FPGA3Field = value;
                this.RaisePropertyChanged("RECOGNITION_TOTAL_VERSION1_FPGA3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string RECOGNITION_TOTAL_VERSION2_ISO {
            get {
                return this.rECOGNITION_TOTAL_VERSION2_ISOField;
            }
            set {
                this.rECOGNITION_TOTAL_VERSION2_ISOField = value;
                this.RaisePropertyChanged("RECOGNITION_TOTAL_VERSION2_ISO");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string RECOGNITION_TOTAL_VERSION2_DETAIL_INF {
            get {
                return this.rECOGNITION_TOTAL_VERSION2_DETAIL_INFField;
            }
            set {
                this.rECOGNITION_TOTAL_VERSION2_DETAIL_INFField = value;
                this.RaisePropertyChanged("RECOGNITION_TOTAL_VERSION2_DETAIL_INF");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string RECOGNITION_TOTAL_VERSION2_VERSION {
            get {
                return this.rECOGNITION_TOTAL_VERSION2_VERSIONField;
            }
            set {
                this.rECOGNITION_TOTAL_VERSION2_VERSIONField = value;
                this.RaisePropertyChanged("RECOGNITION_TOTAL_VERSION2_VERSION");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string RECOGNITION_TOTAL_VERSION2_MARKET_VERSION {
            get {
                return this.rECOGNITION_TOTAL_VERSION2_MARKET_VERSIONField;
            }
            set {
                this.rECOGNITION_TOTAL_VERSION2_MARKET_VERSIONField = value;
                this.RaisePropertyChanged("RECOGNITION_TOTAL_VERSION2_MARKET_VERSION");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string RECOGNITION_TOTAL_VERSION2_DETAIL_INF2 {
            get {
                return this.rECOGNITION_TOTAL_VERSION2_DETAIL_INF2Field;
            }
            set {
                this.rECOGNITION_TOTAL_VERSION2_DETAIL_INF2Field = value;
                this.RaisePropertyChanged("RECOGNITION_TOTAL_VERSION2_DETAIL_INF2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string DEVICE_SERIAL_NUMBER {
            get {
                return this.dEVICE_SERIAL_NUMBERField;
            }
            set {
                this.dEVICE_SERIAL_NUMBERField = value;
                this.RaisePropertyChanged("DEVICE_SERIAL_NUMBER");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string DEVICE_HARDWARE_REVISION {
            get {
                return this.dEVICE_HARDWARE_REVISIONField;
            }
            set {
                this.dEVICE_HARDWARE_REVISIONField = value;
                this.RaisePropertyChanged("DEVICE_HARDWARE_REVISION");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string IF_CASSETTE_SERIAL_NUMBER {
            get {
                return this.iF_CASSETTE_SERIAL_NUMBERField;
            }
            set {
                this.iF_CASSETTE_SERIAL_NUMBERField = value;
                this.RaisePropertyChanged("IF_CASSETTE_SERIAL_NUMBER");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string INSTALL_DATE {
            get {
                return this.iNSTALL_DATEField;
            }
            set {
                this.iNSTALL_DATEField = value;
                this.RaisePropertyChanged("INSTALL_DATE");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=26)]
        [System.Xml.Serialization.XmlArrayItemAttribute("TemplateVersion", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public TemplateVersionType[] TemplateVersions {
            get {
                return this.templateVersionsField;
            }
            set {
                this.templateVersionsField = value;
                this.RaisePropertyChanged("TemplateVersions");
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
