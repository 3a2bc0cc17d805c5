namespace RateWSSample.RateWebReference {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ups.com/XMLSchema/XOLTWS/Rate/v1.1")]
    public class PackageType {
        
        private CodeDescriptionType packagingTypeField;
        
        private PackageWeightType packageWeightField;
        
        private PackageServiceOptionsType packageServiceOptionsField;

        /// <remarks/>
        public CodeDescriptionType PackagingType {
            get {
                return this.packagingTypeField;
            }
            set {
                this.packagingTypeField = value;
            }
        }
        
        /// <remarks/>
        public PackageWeightType PackageWeight {
            get {
                return this.packageWeightField;
            }
            set {
                this.packageWeightField = value;
            }
        }
        
        /// <remarks/>
        public PackageServiceOptionsType PackageServiceOptions {
            get {
                return this.packageServiceOptionsField;
            }
            set {
                this.packageServiceOptionsField = value;
            }
        }
    }
}
