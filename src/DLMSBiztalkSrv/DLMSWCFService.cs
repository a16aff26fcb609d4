namespace DLMSWebAPI.DLMSBiztalkSrv {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DLMSData", Namespace="http://www.uri.com/schema/dlms_cad")]
    [System.SerializableAttribute()]
    public class DLMSData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressTowedFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressTowedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ColorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DispatchTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EventTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IncidentSubTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MakeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StorageStatusIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TCNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TowIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UserIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleTagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleVINField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleYearField;

        private global::System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressTowedFrom {
            get {
                return this.AddressTowedFromField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressTowedFromField, value) != true)) {
                    this.AddressTowedFromField = value;
                    this.RaisePropertyChanged("AddressTowedFrom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressTowedTo {
            get {
                return this.AddressTowedToField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressTowedToField, value) != true)) {
                    this.AddressTowedToField = value;
                    this.RaisePropertyChanged("AddressTowedTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Color {
            get {
                return this.ColorField;
            }
            set {
                if ((object.ReferenceEquals(this.ColorField, value) != true)) {
                    this.ColorField = value;
                    this.RaisePropertyChanged("Color");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comments {
            get {
                return this.CommentsField;
            }
            set {
                if ((object.ReferenceEquals(this.CommentsField, value) != true)) {
                    this.CommentsField = value;
                    this.RaisePropertyChanged("Comments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DispatchType {
            get {
                return this.DispatchTypeField;
            }
            set {
                if ((this.DispatchTypeField.Equals(value) != true)) {
                    this.DispatchTypeField = value;
                    this.RaisePropertyChanged("DispatchType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventTypeCode {
            get {
                return this.EventTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.EventTypeCodeField, value) != true)) {
                    this.EventTypeCodeField = value;
                    this.RaisePropertyChanged("EventTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncidentSubType {
            get {
                return this.IncidentSubTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.IncidentSubTypeField, value) != true)) {
                    this.IncidentSubTypeField = value;
                    this.RaisePropertyChanged("IncidentSubType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Make {
            get {
                return this.MakeField;
            }
            set {
                if ((object.ReferenceEquals(this.MakeField, value) != true)) {
                    this.MakeField = value;
                    this.RaisePropertyChanged("Make");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Model {
            get {
                return this.ModelField;
            }
            set {
                if ((object.ReferenceEquals(this.ModelField, value) != true)) {
                    this.ModelField = value;
                    this.RaisePropertyChanged("Model");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string State {
            get {
                return this.StateField;
            }
            set {
                if ((object.ReferenceEquals(this.StateField, value) != true)) {
                    this.StateField = value;
                    this.RaisePropertyChanged("State");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StorageStatusId {
            get {
                return this.StorageStatusIdField;
            }
            set {
                if ((this.StorageStatusIdField.Equals(value) != true)) {
                    this.StorageStatusIdField = value;
                    this.RaisePropertyChanged("StorageStatusId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TCN {
            get {
                return this.TCNField;
            }
            set {
                if ((object.ReferenceEquals(this.TCNField, value) != true)) {
                    this.TCNField = value;
                    this.RaisePropertyChanged("TCN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TowId {
            get {
                return this.TowIdField;
            }
            set {
                if ((this.TowIdField.Equals(value) != true)) {
                    this.TowIdField = value;
                    this.RaisePropertyChanged("TowId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Unit {
            get {
                return this.UnitField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitField, value) != true)) {
                    this.UnitField = value;
                    this.RaisePropertyChanged("Unit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UserId {
            get {
                return this.UserIdField;
            }
            set {
                if ((this.UserIdField.Equals(value) != true)) {
                    this.UserIdField = value;
                    this.RaisePropertyChanged("UserId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleTag {
            get {
                return this.VehicleTagField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleTagField, value) != true)) {
                    this.VehicleTagField = value;
                    this.RaisePropertyChanged("VehicleTag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleVIN {
            get {
                return this.VehicleVINField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleVINField, value) != true)) {
                    this.VehicleVINField = value;
                    this.RaisePropertyChanged("VehicleVIN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleYear {
            get {
                return this.VehicleYearField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleYearField, value) != true)) {
                    this.VehicleYearField = value;
                    this.RaisePropertyChanged("VehicleYear");
                }
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                global::System.ComponentModel.PropertyChangedEventHandler current = this.propertyChanged;
                global::System.ComponentModel.PropertyChangedEventHandler expected;
                do {
                    expected = current;
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, expected + value, expected);
                } while (current != expected);
            }
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler current = this.propertyChanged;
                global::System.ComponentModel.PropertyChangedEventHandler expected;
                do {
                    expected = current;
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, expected - value, expected);
                } while (current != expected);
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TowStatus", Namespace="http://www.uri.com/schema/dlms_cad")]
    [System.SerializableAttribute()]
    public class TowStatus : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TCNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerZipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LienNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LienAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LienCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LienStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LienZipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StolenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InsuranceField;

        private global::System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TCN {
            get {
                return this.TCNField;
            }
            set {
                if ((object.ReferenceEquals(this.TCNField, value) != true)) {
                    this.TCNField = value;
                    this.RaisePropertyChanged("TCN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string StatusCode {
            get {
                return this.StatusCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusCodeField, value) != true)) {
                    this.StatusCodeField = value;
                    this.RaisePropertyChanged("StatusCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string OwnerName {
            get {
                return this.OwnerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerNameField, value) != true)) {
                    this.OwnerNameField = value;
                    this.RaisePropertyChanged("OwnerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string OwnerAddress {
            get {
                return this.OwnerAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerAddressField, value) != true)) {
                    this.OwnerAddressField = value;
                    this.RaisePropertyChanged("OwnerAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string OwnerCity {
            get {
                return this.OwnerCityField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerCityField, value) != true)) {
                    this.OwnerCityField = value;
                    this.RaisePropertyChanged("OwnerCity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string OwnerState {
            get {
                return this.OwnerStateField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerStateField, value) != true)) {
                    this.OwnerStateField = value;
                    this.RaisePropertyChanged("OwnerState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string OwnerZip {
            get {
                return this.OwnerZipField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerZipField, value) != true)) {
                    this.OwnerZipField = value;
                    this.RaisePropertyChanged("OwnerZip");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string LienName {
            get {
                return this.LienNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LienNameField, value) != true)) {
                    this.LienNameField = value;
                    this.RaisePropertyChanged("LienName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string LienAddress {
            get {
                return this.LienAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.LienAddressField, value) != true)) {
                    this.LienAddressField = value;
                    this.RaisePropertyChanged("LienAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string LienCity {
            get {
                return this.LienCityField;
            }
            set {
                if ((object.ReferenceEquals(this.LienCityField, value) != true)) {
                    this.LienCityField = value;
                    this.RaisePropertyChanged("LienCity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string LienState {
            get {
                return this.LienStateField;
            }
            set {
                if ((object.ReferenceEquals(this.LienStateField, value) != true)) {
                    this.LienStateField = value;
                    this.RaisePropertyChanged("LienState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string LienZip {
            get {
                return this.LienZipField;
            }
            set {
                if ((object.ReferenceEquals(this.LienZipField, value) != true)) {
                    this.LienZipField = value;
                    this.RaisePropertyChanged("LienZip");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string Stolen {
            get {
                return this.StolenField;
            }
            set {
                if ((object.ReferenceEquals(this.StolenField, value) != true)) {
                    this.StolenField = value;
                    this.RaisePropertyChanged("Stolen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string Insurance {
            get {
                return this.InsuranceField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceField, value) != true)) {
                    this.InsuranceField = value;
                    this.RaisePropertyChanged("Insurance");
                }
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                global::System.ComponentModel.PropertyChangedEventHandler current = this.propertyChanged;
                global::System.ComponentModel.PropertyChangedEventHandler expected;
                do {
                    expected = current;
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, expected + value, expected);
                } while (current != expected);
            }
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler current = this.propertyChanged;
                global::System.ComponentModel.PropertyChangedEventHandler expected;
                do {
                    expected = current;
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, expected - value, expected);
                } while (current != expected);
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DLMSWCFServiceClient : System.ServiceModel.ClientBase<IDLMSWCFService>, IDLMSWCFService {
        
        public DLMSWCFServiceClient() {
        }
        
        public DLMSWCFServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DLMSWCFServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DLMSWCFServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DLMSWCFServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int AcceptDLMSRequest(DLMSRequest Request) {
            return base.Channel.AcceptDLMSRequest(Request);
        }
        
        public System.Threading.Tasks.Task<int> AcceptDLMSRequestAsync(DLMSRequest Request) {
            return base.Channel.AcceptDLMSRequestAsync(Request);
        }
    }
}
