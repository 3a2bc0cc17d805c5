namespace RateWSSample.RateWebReference {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ups.com/XMLSchema/XOLTWS/Rate/v1.1")]
    public class RatedShipmentType {
        
        private ChargesType totalChargesField;
        
        private TotalChargeType negotiatedRateChargesField;

        /// <remarks/>
        public ChargesType TotalCharges {
            get {
                return this.totalChargesField;
            }
            set {
                this.totalChargesField = value;
            }
        }
        
        /// <remarks/>
        public TotalChargeType NegotiatedRateCharges {
            get {
                return this.negotiatedRateChargesField;
            }
            set {
                this.negotiatedRateChargesField = value;
            }
        }
    }
}
