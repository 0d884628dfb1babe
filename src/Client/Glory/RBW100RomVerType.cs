namespace AutomaticCashManager.Client.Glory
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.glory.co.jp/bruebox.xsd")]
    public class RBW100RomVerType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string bV_GENERAL1Field;
        
        private string bV_GENERAL2Field;
        
        private string iPLField;
        
        private string bV_DLField;
        
        private string bV_APField;
        
        private string bV_PARAM1Field;
        
        private string bV_PARAM2Field;
        
        private string bV_FORMATField;
        
        private string bV_UNIT_NAMEField;
        
        private string pLD1Field;
        
        private string fPGA1Field;
        
        private string pLD2Field;
        
        private string fPGA2Field;
        
        private string uN_GENERALField;
        
        private string uN_FUNCField;
        
        private string uN_SERIALField;
        
        private string uN_CCField;
        
        private string uN_CMBField;
        
        private string mAIN_APField;
        
        private string cOLLECT_SERIALField;
        
        private string sPEC_INFOField;
        
        private string dEVICE_SERIAL_NUMBERField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string BV_GENERAL1 {
            get {
                return this.bV_GENERAL1Field;
            }
            set {
                this.bV_GENERAL1Field = value;
                this.RaisePropertyChanged("BV_GENERAL1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string BV_GENERAL2 {
            get {
                return this.bV_GENERAL2Field;
            }
            set {
                this.bV_GENERAL2Field = value;
                this.RaisePropertyChanged("BV_GENERAL2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string IPL {
            get {
                return this.iPLField;
            }
            set {
                this.iPLField = value;
                this.RaisePropertyChanged("IPL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string BV_DL {
            get {
                return this.bV_DLField;
            }
            set {
                this.bV_DLField = value;
                this.RaisePropertyChanged("BV_DL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string BV_AP {
            get {
                return this.bV_APField;
            }
            set {
                this.bV_APField = value;
                this.RaisePropertyChanged("BV_AP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string BV_PARAM1 {
            get {
                return this.bV_PARAM1Field;
            }
            set {
                this.bV_PARAM1Field = value;
                this.RaisePropertyChanged("BV_PARAM1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string BV_PARAM2 {
            get {
                return this.bV_PARAM2Field;
            }
            set {
                this.bV_PARAM2Field = value;
                this.RaisePropertyChanged("BV_PARAM2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string BV_FORMAT {
            get {
                return this.bV_FORMATField;
            }
            set {
                this.bV_FORMATField = value;
                this.RaisePropertyChanged("BV_FORMAT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string BV_UNIT_NAME {
            get {
                return this.bV_UNIT_NAMEField;
            }
            set {
                this.bV_UNIT_NAMEField = value;
                this.RaisePropertyChanged("BV_UNIT_NAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string PLD1 {
            get {
                return this.pLD1Field;
            }
            set {
                this.pLD1Field = value;
                this.RaisePropertyChanged("PLD1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string FPGA1 {
            get {
                return this.fPGA1Field;
            }
            set {
                this.fPGA1Field = value;
                this.RaisePropertyChanged("FPGA1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string PLD2 {
            get {
                return this.pLD2Field;
            }
            set {
                this.pLD2Field = value;
                this.RaisePropertyChanged("PLD2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string FPGA2 {
            get {
                return this.fPGA2Field;
            }
            set {
                this.fPGA2Field = value;
                this.RaisePropertyChanged("FPGA2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string UN_GENERAL {
            get {
                return this.uN_GENERALField;
            }
            set {
                this.uN_GENERALField = value;
                this.RaisePropertyChanged("UN_GENERAL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string UN_FUNC {
            get {
                return this.uN_FUNCField;
            }
            set {
                this.uN_FUNCField = value;
                this.RaisePropertyChanged("UN_FUNC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string UN_SERIAL {
            get {
                return this.uN_SERIALField;
            }
            set {
                this.uN_SERIALField = value;
                this.RaisePropertyChanged("UN_SERIAL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string UN_CC {
            get {
                return this.uN_CCField;
            }
            set {
                this.uN_CCField = value;
                this.RaisePropertyChanged("UN_CC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string UN_CMB {
            get {
                return this.uN_CMBField;
            }
            set {
                this.uN_CMBField = value;
                this.RaisePropertyChanged("UN_CMB");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string MAIN_AP {
            get {
                return this.mAIN_APField;
            }
            set {
                this.mAIN_APField = value;
                this.RaisePropertyChanged("MAIN_AP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string COLLECT_SERIAL {
            get {
                return this.cOLLECT_SERIALField;
            }
            set {
                this.cOLLECT_SERIALField = value;
                this.RaisePropertyChanged("COLLECT_SERIAL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string SPEC_INFO {
            get {
                return this.sPEC_INFOField;
            }
            set {
                this.sPEC_INFOField = value;
                this.RaisePropertyChanged("SPEC_INFO");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string DEVICE_SERIAL_NUMBER {
            get {
                return this.dEVICE_SERIAL_NUMBERField;
            }
            set {
                this.dEVICE_SERIAL_NUMBERField = value;
                this.RaisePropertyChanged("DEVICE_SERIAL_NUMBER");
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
