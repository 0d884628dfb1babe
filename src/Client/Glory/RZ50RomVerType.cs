namespace AutomaticCashManager.Client.Glory
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.glory.co.jp/bruebox.xsd")]
    public class RZ50RomVerType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string uP_APLField;
        
        private string bV_CONTROLField;
        
        private string bV_DLField;
        
        private string bV_SETField;
        
        private string bV_FORMATField;
        
        private string bV_PLDField;
        
        private string lOW_APLField;
        
        private string cST2Field;
        
        private string cST4Field;
        
        private string cST6Field;
        
        private string cST8Field;
        
        private string cOLLECTField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string UP_APL {
            get {
                return this.uP_APLField;
            }
            set {
                this.uP_APLField = value;
                this.RaisePropertyChanged("UP_APL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string BV_CONTROL {
            get {
                return this.bV_CONTROLField;
            }
            set {
                this.bV_CONTROLField = value;
                this.RaisePropertyChanged("BV_CONTROL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string BV_DL {
            get {
                return this.bV_DLField;
            }
            set {
                this.bV_DLField = value;
                this.RaisePropertyChanged("BV_DL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string BV_SET {
            get {
                return this.bV_SETField;
            }
            set {
                this.bV_SETField = value;
                this.RaisePropertyChanged("BV_SET");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string BV_FORMAT {
            get {
                return this.bV_FORMATField;
            }
            set {
                this.bV_FORMATField = value;
                this.RaisePropertyChanged("BV_FORMAT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string BV_PLD {
            get {
                return this.bV_PLDField;
            }
            set {
                this.bV_PLDField = value;
                this.RaisePropertyChanged("BV_PLD");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string LOW_APL {
            get {
                return this.lOW_APLField;
            }
            set {
                this.lOW_APLField = value;
                this.RaisePropertyChanged("LOW_APL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string CST2 {
            get {
                return this.cST2Field;
            }
            set {
                this.cST2Field = value;
                this.RaisePropertyChanged("CST2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string CST4 {
            get {
                return this.cST4Field;
            }
            set {
                this.cST4Field = value;
                this.RaisePropertyChanged("CST4");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string CST6 {
            get {
                return this.cST6Field;
            }
            set {
                this.cST6Field = value;
                this.RaisePropertyChanged("CST6");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string CST8 {
            get {
                return this.cST8Field;
            }
            set {
                this.cST8Field = value;
                this.RaisePropertyChanged("CST8");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string COLLECT {
            get {
                return this.cOLLECTField;
            }
            set {
                this.cOLLECTField = value;
                this.RaisePropertyChanged("COLLECT");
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
