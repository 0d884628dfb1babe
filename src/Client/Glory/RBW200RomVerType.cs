namespace AutomaticCashManager.Client.Glory {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.glory.co.jp/bruebox.xsd")]
    public class RBW200RomVerType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string mAIN_TOTAL_VERSIONField;
        
        private string mAIN_FW_VERSIONField;
        
        private string mAIN_FPGA_VERSIONField;
        
        private string bV_TOTAL_VERSION1Field;
        
        private string bV_TOTAL_VERSION2_NATION_CODEField;
        
        private string bV_TOTAL_VERSION2_DETAIL_INFField;
        
        private string bV_TOTAL_VERSION2_TEMPLATEField;
        
        private string bV_MAIN_CPU_IPL_VERSIONField;
        
        private string bV_UNIT_IDField;
        
        private string bV_UNIT_TOTAL_VERSIONField;
        
        private string bV_UNIT_FUNCTION_VERSIONField;
        
        private string bV_TEMPLATE_LOGICAL_VERSIONField;
        
        private string bV_MODEL_CODEField;
        
        private string bV_UNIT_NAMEField;
        
        private string dEVICE_SERIAL_NUMBERField;
        
        private string hARDWARE_REVISIONField;
        
        private string cOLLECTION_CONTAINER_SERIAL_NUMBERField;
        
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
        public string BV_TOTAL_VERSION1 {
            get {
                return this.bV_TOTAL_VERSION1Field;
            }
            set {
                this.bV_TOTAL_VERSION1Field = value;
                this.RaisePropertyChanged("BV_TOTAL_VERSION1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string BV_TOTAL_VERSION2_NATION_CODE {
            get {
                return this.bV_TOTAL_VERSION2_NATION_CODEField;
            }
            set {
                this.bV_TOTAL_VERSION2_NATION_CODEField = value;
                this.RaisePropertyChanged("BV_TOTAL_VERSION2_NATION_CODE");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string BV_TOTAL_VERSION2_DETAIL_INF {
            get {
                return this.bV_TOTAL_VERSION2_DETAIL_INFField;
            }
            set {
                this.bV_TOTAL_VERSION2_DETAIL_INFField = value;
                this.RaisePropertyChanged("BV_TOTAL_VERSION2_DETAIL_INF");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string BV_TOTAL_VERSION2_TEMPLATE {
            get {
                return this.bV_TOTAL_VERSION2_TEMPLATEField;
            }
            set {
                this.bV_TOTAL_VERSION2_TEMPLATEField = value;
                this.RaisePropertyChanged("BV_TOTAL_VERSION2_TEMPLATE");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string BV_MAIN_CPU_IPL_VERSION {
            get {
                return this.bV_MAIN_CPU_IPL_VERSIONField;
            }
            set {
                this.bV_MAIN_CPU_IPL_VERSIONField = value;
                this.RaisePropertyChanged("BV_MAIN_CPU_IPL_VERSION");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string BV_UNIT_ID {
            get {
                return this.bV_UNIT_IDField;
            }
            set {
                this.bV_UNIT_IDField = value;
                this.RaisePropertyChanged("BV_UNIT_ID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string BV_UNIT_TOTAL_VERSION {
            get {
                return this.bV_UNIT_TOTAL_VERSIONField;
            }
            set {
                this.bV_UNIT_TOTAL_VERSIONField = value;
                this.RaisePropertyChanged("BV_UNIT_TOTAL_VERSION");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string BV_UNIT_FUNCTION_VERSION {
            get {
                return this.bV_UNIT_FUNCTION_VERSIONField;
            }
            set {
                this.bV_UNIT_FUNCTION_VERSIONField = value;
                this.RaisePropertyChanged("BV_UNIT_FUNCTION_VERSION");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string BV_TEMPLATE_LOGICAL_VERSION {
            get {
                return this.bV_TEMPLATE_LOGICAL_VERSIONField;
            }
            set {
                this.bV_TEMPLATE_LOGICAL_VERSIONField = value;
                this.RaisePropertyChanged("BV_TEMPLATE_LOGICAL_VERSION");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string BV_MODEL_CODE {
            get {
                return this.bV_MODEL_CODEField;
            }
            set {
                this.bV_MODEL_CODEField = value;
                this.RaisePropertyChanged("BV_MODEL_CODE");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string BV_UNIT_NAME {
            get {
                return this.bV_UNIT_NAMEField;
            }
            set {
                this.bV_UNIT_NAMEField = value;
                this.RaisePropertyChanged("BV_UNIT_NAME");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string HARDWARE_REVISION {
            get {
                return this.hARDWARE_REVISIONField;
            }
            set {
                this.hARDWARE_REVISIONField = value;
                this.RaisePropertyChanged("HARDWARE_REVISION");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string COLLECTION_CONTAINER_SERIAL_NUMBER {
            get {
                return this.cOLLECTION_CONTAINER_SERIAL_NUMBERField;
            }
            set {
                this.cOLLECTION_CONTAINER_SERIAL_NUMBERField = value;
                this.RaisePropertyChanged("COLLECTION_CONTAINER_SERIAL_NUMBER");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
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
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=18)]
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
