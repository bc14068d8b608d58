namespace MeridianConfigurator.ZoomMarketService
{
    [System.Runtime.Serialization.DataContractAttribute(Name="FoodServerData", Namespace="http://schemas.datacontract.org/2004/07/ZoomMarketAzure.Web")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class FoodServerData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged 
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MeridianConfigurator.ZoomMarketService.AddressData AddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BrandNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoriesXmlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CodePageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DisconnectedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] ExcludedItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FoodServerUIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FriFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FriToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] LogoImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double MinimumOrderPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MobilePhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime MonFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime MonToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OnLineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime OperationTimeStartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime OperationTimeStopField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderDeliveryInMinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderPreparationTimeInMinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OutOfOperationTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PolygonCoordinatesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportPathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime SatFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime SatToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SendDataForPrintField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ServiceDistanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime SunFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime SunToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ThuFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ThuToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime TueFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime TueToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime WedFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime WedToField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MeridianConfigurator.ZoomMarketService.AddressData Address
        {
            get
            {
                return this.AddressField;
            }
            set
            {
                if ((object.ReferenceEquals(this.AddressField, value) != true))
                {
                    this.AddressField = value;
                    this.RaisePropertyChanged("Address");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrandName
        {
            get
            {
                return this.BrandNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.BrandNameField, value) != true))
                {
                    this.BrandNameField = value;
                    this.RaisePropertyChanged("BrandName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CategoriesXml
        {
            get
            {
                return this.CategoriesXmlField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CategoriesXmlField, value) != true))
                {
                    this.CategoriesXmlField = value;
                    this.RaisePropertyChanged("CategoriesXml");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CodePage
        {
            get
            {
                return this.CodePageField;
            }
            set
            {
                if ((this.CodePageField.Equals(value) != true))
                {
                    this.CodePageField = value;
                    this.RaisePropertyChanged("CodePage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CompanyName
        {
            get
            {
                return this.CompanyNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CompanyNameField, value) != true))
                {
                    this.CompanyNameField = value;
                    this.RaisePropertyChanged("CompanyName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Disconnected
        {
            get
            {
                return this.DisconnectedField;
            }
            set
            {
                if ((this.DisconnectedField.Equals(value) != true))
                {
                    this.DisconnectedField = value;
                    this.RaisePropertyChanged("Disconnected");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ExcludedItems
        {
            get
            {
                return this.ExcludedItemsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ExcludedItemsField, value) != true))
                {
                    this.ExcludedItemsField = value;
                    this.RaisePropertyChanged("ExcludedItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FoodServerUID
        {
            get
            {
                return this.FoodServerUIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.FoodServerUIDField, value) != true))
                {
                    this.FoodServerUIDField = value;
                    this.RaisePropertyChanged("FoodServerUID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FriFrom
        {
            get
            {
                return this.FriFromField;
            }
            set
            {
                if ((this.FriFromField.Equals(value) != true))
                {
                    this.FriFromField = value;
                    this.RaisePropertyChanged("FriFrom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FriTo
        {
            get
            {
                return this.FriToField;
            }
            set
            {
                if ((this.FriToField.Equals(value) != true))
                {
                    this.FriToField = value;
                    this.RaisePropertyChanged("FriTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LogoImage
        {
            get
            {
                return this.LogoImageField;
            }
            set
            {
                if ((object.ReferenceEquals(this.LogoImageField, value) != true))
                {
                    this.LogoImageField = value;
                    this.RaisePropertyChanged("LogoImage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MinimumOrderPrice
        {
            get
            {
                return this.MinimumOrderPriceField;
            }
            set
            {
                if ((this.MinimumOrderPriceField.Equals(value) != true))
                {
                    this.MinimumOrderPriceField = value;
                    this.RaisePropertyChanged("MinimumOrderPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobilePhone
        {
            get
            {
                return this.MobilePhoneField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MobilePhoneField, value) != true))
                {
                    this.MobilePhoneField = value;
                    this.RaisePropertyChanged("MobilePhone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime MonFrom
        {
            get
            {
                return this.MonFromField;
            }
            set
            {
                if ((this.MonFromField.Equals(value) != true))
                {
                    this.MonFromField = value;
                    this.RaisePropertyChanged("MonFrom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime MonTo
        {
            get
            {
                return this.MonToField;
            }
            set
            {
                if ((this.MonToField.Equals(value) != true))
                {
                    this.MonToField = value;
                    this.RaisePropertyChanged("MonTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OnLine
        {
            get
            {
                return this.OnLineField;
            }
            set
            {
                if ((this.OnLineField.Equals(value) != true))
                {
                    this.OnLineField = value;
                    this.RaisePropertyChanged("OnLine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime OperationTimeStart
        {
            get
            {
                return this.OperationTimeStartField;
            }
            set
            {
                if ((this.OperationTimeStartField.Equals(value) != true))
                {
                    this.OperationTimeStartField = value;
                    this.RaisePropertyChanged("OperationTimeStart");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime OperationTimeStop
        {
            get
            {
                return this.OperationTimeStopField;
            }
            set
            {
                if ((this.OperationTimeStopField.Equals(value) != true))
                {
                    this.OperationTimeStopField = value;
                    this.RaisePropertyChanged("OperationTimeStop");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderDeliveryInMin
        {
            get
            {
                return this.OrderDeliveryInMinField;
            }
            set
            {
                if ((this.OrderDeliveryInMinField.Equals(value) != true))
                {
                    this.OrderDeliveryInMinField = value;
                    this.RaisePropertyChanged("OrderDeliveryInMin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderPreparationTimeInMin
        {
            get
            {
                return this.OrderPreparationTimeInMinField;
            }
            set
            {
                if ((this.OrderPreparationTimeInMinField.Equals(value) != true))
                {
                    this.OrderPreparationTimeInMinField = value;
                    this.RaisePropertyChanged("OrderPreparationTimeInMin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutOfOperationTime
        {
            get
            {
                return this.OutOfOperationTimeField;
            }
            set
            {
                if ((this.OutOfOperationTimeField.Equals(value) != true))
                {
                    this.OutOfOperationTimeField = value;
                    this.RaisePropertyChanged("OutOfOperationTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone
        {
            get
            {
                return this.PhoneField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PhoneField, value) != true))
                {
                    this.PhoneField = value;
                    this.RaisePropertyChanged("Phone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PolygonCoordinates
        {
            get
            {
                return this.PolygonCoordinatesField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PolygonCoordinatesField, value) != true))
                {
                    this.PolygonCoordinatesField = value;
                    this.RaisePropertyChanged("PolygonCoordinates");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportPath
        {
            get
            {
                return this.ReportPathField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ReportPathField, value) != true))
                {
                    this.ReportPathField = value;
                    this.RaisePropertyChanged("ReportPath");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SatFrom
        {
            get
            {
                return this.SatFromField;
            }
            set
            {
                if ((this.SatFromField.Equals(value) != true))
                {
                    this.SatFromField = value;
                    this.RaisePropertyChanged("SatFrom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SatTo
        {
            get
            {
                return this.SatToField;
            }
            set
            {
                if ((this.SatToField.Equals(value) != true))
                {
                    this.SatToField = value;
                    this.RaisePropertyChanged("SatTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendDataForPrint
        {
            get
            {
                return this.SendDataForPrintField;
            }
            set
            {
                if ((this.SendDataForPrintField.Equals(value) != true))
                {
                    this.SendDataForPrintField = value;
                    this.RaisePropertyChanged("SendDataForPrint");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ServiceDistance
        {
            get
            {
                return this.ServiceDistanceField;
            }
            set
            {
                if ((this.ServiceDistanceField.Equals(value) != true))
                {
                    this.ServiceDistanceField = value;
                    this.RaisePropertyChanged("ServiceDistance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SunFrom
        {
            get
            {
                return this.SunFromField;
            }
            set
            {
                if ((this.SunFromField.Equals(value) != true))
                {
                    this.SunFromField = value;
                    this.RaisePropertyChanged("SunFrom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SunTo
        {
            get
            {
                return this.SunToField;
            }
            set
            {
                if ((this.SunToField.Equals(value) != true))
                {
                    this.SunToField = value;
                    this.RaisePropertyChanged("SunTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ThuFrom
        {
            get
            {
                return this.ThuFromField;
            }
            set
            {
                if ((this.ThuFromField.Equals(value) != true))
                {
                    this.ThuFromField = value;
                    this.RaisePropertyChanged("ThuFrom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ThuTo
        {
            get
            {
                return this.ThuToField;
            }
            set
            {
                if ((this.ThuToField.Equals(value) != true))
                {
                    this.ThuToField = value;
                    this.RaisePropertyChanged("ThuTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TueFrom
        {
            get
            {
                return this.TueFromField;
            }
            set
            {
                if ((this.TueFromField.Equals(value) != true))
                {
                    this.TueFromField = value;
                    this.RaisePropertyChanged("TueFrom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TueTo
        {
            get
            {
                return this.TueToField;
            }
            set
            {
                if ((this.TueToField.Equals(value) != true))
                {
                    this.TueToField = value;
                    this.RaisePropertyChanged("TueTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime WedFrom
        {
            get
            {
                return this.WedFromField;
            }
            set
            {
                if ((this.WedFromField.Equals(value) != true))
                {
                    this.WedFromField = value;
                    this.RaisePropertyChanged("WedFrom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime WedTo
        {
            get
            {
                return this.WedToField;
            }
            set
            {
                if ((this.WedToField.Equals(value) != true))
                {
                    this.WedToField = value;
                    this.RaisePropertyChanged("WedTo");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
