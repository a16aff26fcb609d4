namespace DLMSWebAPI.DLMSBiztalkSrv {
    using System.Runtime.Serialization;
    
    
    // The request that IDLMSWCFService.AcceptDLMSRequest takes: the tow data sent to CAD.
    [System.Runtime.Serialization.DataContractAttribute(Name="DLMSRequest", Namespace="http://www.uri.com/schema/dlms_cad")]
    [System.SerializableAttribute()]
    public class DLMSRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DLMSWebAPI.DLMSBiztalkSrv.DLMSData DLMSDataField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DLMSWebAPI.DLMSBiztalkSrv.DLMSData DLMSData {
            get {
                return this.DLMSDataField;
            }
            set {
                this.DLMSDataField = value;
            }
        }
    }
}
