namespace RateWSSample.RateWebReference {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ups.com/XMLSchema/XOLTWS/Rate/v1.1")]
    public class CODType {
        
        private string cODFundsCodeField;
        
        private CODAmountType cODAmountField;

        /// <remarks/>
        public string CODFundsCode {
            get {
                return this.cODFundsCodeField;
            }
            set {
                this.cODFundsCodeField = value;
            }
        }
        
        /// <remarks/>
        public CODAmountType CODAmount {
            get {
                return this.cODAmountField;
            }
            set {
                this.cODAmountField = value;
            }
        }
    }
}
