namespace RateWSSample.RateWebReference {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ups.com/XMLSchema/XOLTWS/Rate/v1.1")]
    public class ShipmentType {
        
        private ShipperType shipperField;
        
        private ShipToType shipToField;
        
        private ShipFromType shipFromField;
        
        private AlternateDeliveryAddressType alternateDeliveryAddressField;
        
        private IndicationType[] shipmentIndicationTypeField;
        
        private FRSPaymentInfoType fRSPaymentInformationField;
        
        private CodeDescriptionType serviceField;
        
        private string documentsOnlyIndicatorField;
        
        private string numOfPiecesField;
        
        private PackageType[] packageField;
        
        private ShipmentServiceOptionsType shipmentServiceOptionsField;
        
        private ShipmentRatingOptionsType shipmentRatingOptionsField;
        
        private InvoiceLineTotalType invoiceLineTotalField;
        
        private string ratingMethodRequestedIndicatorField;
        
        private string taxInformationIndicatorField;

        /// <remarks/>
        public ShipperType Shipper {
            get {
                return this.shipperField;
            }
            set {
                this.shipperField = value;
            }
        }
        
        /// <remarks/>
        public ShipToType ShipTo {
            get {
                return this.shipToField;
            }
            set {
                this.shipToField = value;
            }
        }
        
        /// <remarks/>
        public ShipFromType ShipFrom {
            get {
                return this.shipFromField;
            }
            set {
                this.shipFromField = value;
            }
        }
        
        /// <remarks/>
        public AlternateDeliveryAddressType AlternateDeliveryAddress {
            get {
                return this.alternateDeliveryAddressField;
            }
            set {
                this.alternateDeliveryAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ShipmentIndicationType")]
        public IndicationType[] ShipmentIndicationType {
            get {
                return this.shipmentIndicationTypeField;
            }
            set {
                this.shipmentIndicationTypeField = value;
            }
        }
        
        /// <remarks/>
        public FRSPaymentInfoType FRSPaymentInformation {
            get {
                return this.fRSPaymentInformationField;
            }
            set {
                this.fRSPaymentInformationField = value;
            }
        }
        
        /// <remarks/>
        public CodeDescriptionType Service {
            get {
                return this.serviceField;
            }
            set {
                this.serviceField = value;
            }
        }
        
        /// <remarks/>
        public string DocumentsOnlyIndicator {
            get {
                return this.documentsOnlyIndicatorField;
            }
            set {
                this.documentsOnlyIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string NumOfPieces {
            get {
                return this.numOfPiecesField;
            }
            set {
                this.numOfPiecesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Package")]
        public PackageType[] Package {
            get {
                return this.packageField;
            }
            set {
                this.packageField = value;
            }
        }
        
        /// <remarks/>
        public ShipmentServiceOptionsType ShipmentServiceOptions {
            get {
                return this.shipmentServiceOptionsField;
            }
            set {
                this.shipmentServiceOptionsField = value;
            }
        }
        
        /// <remarks/>
        public ShipmentRatingOptionsType ShipmentRatingOptions {
            get {
                return this.shipmentRatingOptionsField;
            }
            set {
                this.shipmentRatingOptionsField = value;
            }
        }
        
        /// <remarks/>
        public InvoiceLineTotalType InvoiceLineTotal {
            get {
                return this.invoiceLineTotalField;
            }
            set {
                this.invoiceLineTotalField = value;
            }
        }
        
        /// <remarks/>
        public string RatingMethodRequestedIndicator {
            get {
                return this.ratingMethodRequestedIndicatorField;
            }
            set {
                this.ratingMethodRequestedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string TaxInformationIndicator {
            get {
                return this.taxInformationIndicatorField;
            }
            set {
                this.taxInformationIndicatorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ups.com/XMLSchema/XOLTWS/Rate/v1.1")]
    public class RateRequest {
        
        private RequestType requestField;
        
        private CodeDescriptionType pickupTypeField;
        
        private CodeDescriptionType customerClassificationField;
        
        private ShipmentType shipmentField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ups.com/XMLSchema/XOLTWS/Common/v1.0")]
        public RequestType Request {
            get {
                return this.requestField;
            }
            set {
                this.requestField = value;
            }
        }
        
        /// <remarks/>
        public CodeDescriptionType PickupType {
            get {
                return this.pickupTypeField;
            }
            set {
                this.pickupTypeField = value;
            }
        }
        
        /// <remarks/>
        public CodeDescriptionType CustomerClassification {
            get {
                return this.customerClassificationField;
            }
            set {
                this.customerClassificationField = value;
            }
        }
        
        /// <remarks/>
        public ShipmentType Shipment {
            get {
                return this.shipmentField;
            }
            set {
                this.shipmentField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProcessRateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal ProcessRateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public RateResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RateResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    public delegate void ProcessRateCompletedEventHandler(object sender, ProcessRateCompletedEventArgs e);
}
