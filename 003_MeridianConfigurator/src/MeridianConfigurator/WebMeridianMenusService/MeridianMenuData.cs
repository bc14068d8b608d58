namespace MeridianConfigurator.WebMeridianMenusService {
    [System.Runtime.Serialization.DataContractAttribute(Name="MeridianMenuData", Namespace="http://schemas.datacontract.org/2004/07/MeridianDevicesServer")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class MeridianMenuData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeviceAssignedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditMenuHttpPathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int EditVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime LastUpdateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MenuHttpPathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MenuIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MeridianConfigurator.WebMeridianMenusService.MenuType MenuTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerTitleField;
        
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
        public bool DeviceAssigned {
            get {
                return this.DeviceAssignedField;
            }
            set {
                if ((this.DeviceAssignedField.Equals(value) != true)) {
                    this.DeviceAssignedField = value;
                    this.RaisePropertyChanged("DeviceAssigned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditMenuHttpPath {
            get {
                return this.EditMenuHttpPathField;
            }
            set {
                if ((object.ReferenceEquals(this.EditMenuHttpPathField, value) != true)) {
                    this.EditMenuHttpPathField = value;
                    this.RaisePropertyChanged("EditMenuHttpPath");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EditVersion {
            get {
                return this.EditVersionField;
            }
            set {
                if ((this.EditVersionField.Equals(value) != true)) {
                    this.EditVersionField = value;
                    this.RaisePropertyChanged("EditVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastUpdateTime {
            get {
                return this.LastUpdateTimeField;
            }
            set {
                if ((this.LastUpdateTimeField.Equals(value) != true)) {
                    this.LastUpdateTimeField = value;
                    this.RaisePropertyChanged("LastUpdateTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MenuHttpPath {
            get {
                return this.MenuHttpPathField;
            }
            set {
                if ((object.ReferenceEquals(this.MenuHttpPathField, value) != true)) {
                    this.MenuHttpPathField = value;
                    this.RaisePropertyChanged("MenuHttpPath");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MenuID {
            get {
                return this.MenuIDField;
            }
            set {
                if ((object.ReferenceEquals(this.MenuIDField, value) != true)) {
                    this.MenuIDField = value;
                    this.RaisePropertyChanged("MenuID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MeridianConfigurator.WebMeridianMenusService.MenuType MenuType {
            get {
                return this.MenuTypeField;
            }
            set {
                if ((this.MenuTypeField.Equals(value) != true)) {
                    this.MenuTypeField = value;
                    this.RaisePropertyChanged("MenuType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerID {
            get {
                return this.OwnerIDField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerIDField, value) != true)) {
                    this.OwnerIDField = value;
                    this.RaisePropertyChanged("OwnerID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerTitle {
            get {
                return this.OwnerTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerTitleField, value) != true)) {
                    this.OwnerTitleField = value;
                    this.RaisePropertyChanged("OwnerTitle");
                }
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
