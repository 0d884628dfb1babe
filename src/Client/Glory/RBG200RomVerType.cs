namespace AutomaticCashManager.Client.Glory
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.glory.co.jp/bruebox.xsd")]
    public class RBG200RomVerType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string upperUnitField;
        
        private string bVUnitField;
        
        private string iFBoardField;
        
        private string lowerUnitField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string UpperUnit {
            get {
                return this.upperUnitField;
            }
            set {
                this.upperUnitField = value;
                this.RaisePropertyChanged("UpperUnit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string BVUnit {
            get {
                return this.bVUnitField;
            }
            set {
                this.bVUnitField = value;
                this.RaisePropertyChanged("BVUnit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string IFBoard {
            get {
                return this.iFBoardField;
            }
            set {
                this.iFBoardField = value;
                this.RaisePropertyChanged("IFBoard");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string LowerUnit {
            get {
                return this.lowerUnitField;
            }
            set {
                this.lowerUnitField = value;
                this.RaisePropertyChanged("LowerUnit");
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
