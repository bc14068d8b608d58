using System.ComponentModel;

namespace MeridianConfigurator.ZoomMarketService {
    
    [System.Runtime.Serialization.DataContractAttribute(Name="FoodServerConnectionData", Namespace="http://schemas.datacontract.org/2004/07/ZoomMarketAzure.Web")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class FoodServerConnectionData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CodePageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ConnectionWithServerTestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DisconnectionStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FoodServerIPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FoodServerUIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SendDataForPrintField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceBusField;
        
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
        public int CodePage {
            get {
                return this.CodePageField;
            }
            set {
                if ((this.CodePageField.Equals(value) != true)) {
                    this.CodePageField = value;
                    this.RaisePropertyChanged("CodePage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CompanyName {
            get {
                return this.CompanyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CompanyNameField, value) != true)) {
                    this.CompanyNameField = value;
                    this.RaisePropertyChanged("CompanyName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ConnectionWithServerTest {
            get {
                return this.ConnectionWithServerTestField;
            }
            set {
                if ((this.ConnectionWithServerTestField.Equals(value) != true)) {
                    this.ConnectionWithServerTestField = value;
                    this.RaisePropertyChanged("ConnectionWithServerTest");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DisconnectionState {
            get {
                return this.DisconnectionStateField;
            }
            set {
                if ((this.DisconnectionStateField.Equals(value) != true)) {
                    this.DisconnectionStateField = value;
                    this.RaisePropertyChanged("DisconnectionState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FoodServerIP {
            get {
                return this.FoodServerIPField;
            }
            set {
                if ((object.ReferenceEquals(this.FoodServerIPField, value) != true)) {
                    this.FoodServerIPField = value;
                    this.RaisePropertyChanged("FoodServerIP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FoodServerUID {
            get {
                return this.FoodServerUIDField;
            }
            set {
                if ((object.ReferenceEquals(this.FoodServerUIDField, value) != true)) {
                    this.FoodServerUIDField = value;
                    this.RaisePropertyChanged("FoodServerUID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendDataForPrint {
            get {
                return this.SendDataForPrintField;
            }
            set {
                if ((this.SendDataForPrintField.Equals(value) != true)) {
                    this.SendDataForPrintField = value;
                    this.RaisePropertyChanged("SendDataForPrint");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceBus
        {
            get
            {
                return this.ServiceBusField;
            }
            set
            {
                if ((this.ServiceBusField.Equals(value) != true))
                {
                    this.ServiceBusField = value;
                    this.RaisePropertyChanged("ServiceBus");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
