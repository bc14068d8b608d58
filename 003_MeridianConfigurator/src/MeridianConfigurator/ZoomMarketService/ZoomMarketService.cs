namespace MeridianConfigurator.ZoomMarketService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="ZoomMarketService.ZoomMarketService")]
    public interface ZoomMarketService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/PrintTest", ReplyAction="urn:ZoomMarketService/PrintTestResponse")]
        void PrintTest(string text, string url);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/IsFoodServerConnected", ReplyAction="urn:ZoomMarketService/IsFoodServerConnectedResponse")]
        bool IsFoodServerConnected(string foodServerUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/CannotSendOrder", ReplyAction="urn:ZoomMarketService/CannotSendOrderResponse")]
        void CannotSendOrder(string foodServerUID, AddressData addressData);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetFoodSreversOnNeighbourhoodForClient", ReplyAction="urn:ZoomMarketService/GetFoodSreversOnNeighbourhoodForClientResponse")]
        FoodServerData[] GetFoodSreversOnNeighbourhoodForClient(double longitude, double latitude, string address, int clientMachineType, string locale);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetFoodSreversOnNeighbourhood", ReplyAction="urn:ZoomMarketService/GetFoodSreversOnNeighbourhoodResponse")]
        FoodServerData[] GetFoodSreversOnNeighbourhood(double longitude, double latitude, string address);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/SetFoodSreverConnectionData", ReplyAction="urn:ZoomMarketService/SetFoodSreverConnectionDataResponse")]
        void SetFoodSreverConnectionData(string foodServerUID, FoodServerConnectionData foodServerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetFoodSreverConnectionData", ReplyAction="urn:ZoomMarketService/GetFoodSreverConnectionDataResponse")]
        FoodServerConnectionData GetFoodSreverConnectionData(string foodServerUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetFoodSreverData", ReplyAction="urn:ZoomMarketService/GetFoodSreverDataResponse")]
        FoodServerData GetFoodSreverData(string foodServerUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetLogos", ReplyAction="urn:ZoomMarketService/GetLogosResponse")]
        byte[][] GetLogos();
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetGiftsAdvertises", ReplyAction="urn:ZoomMarketService/GetGiftsAdvertisesResponse")]
        string[] GetGiftsAdvertises();
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetRestCategories", ReplyAction="urn:ZoomMarketService/GetRestCategoriesResponse")]
        string[] GetRestCategories();
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/SetExcludedProducts", ReplyAction="urn:ZoomMarketService/SetExcludedProductsResponse")]
        void SetExcludedProducts(string foodServerID, string[] excludedProducts);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/SetFoodServerRelayServiceData", ReplyAction="urn:ZoomMarketService/SetFoodServerRelayServiceDataResponse")]
        string SetFoodServerRelayServiceData(string foodServerData, string serviceBusEndPoint);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/UpdateFoodServer", ReplyAction="urn:ZoomMarketService/UpdateFoodServerResponse")]
        string UpdateFoodServer(FoodServerData foodServerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetData", ReplyAction="urn:ZoomMarketService/GetDataResponse")]
        string GetData(int value);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetCoordinates", ReplyAction="urn:ZoomMarketService/GetCoordinatesResponse")]
        AddressData[] GetCoordinates(string address);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetSessionVariable", ReplyAction="urn:ZoomMarketService/GetSessionVariableResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AddressData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(FoodServerData[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(FoodServerData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(FoodServerConnectionData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AddressData[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CompositeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[][]))]
        object GetSessionVariable(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/SetSessionVariable", ReplyAction="urn:ZoomMarketService/SetSessionVariableResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AddressData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(FoodServerData[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(FoodServerData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(FoodServerConnectionData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AddressData[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CompositeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[][]))]
        int SetSessionVariable(string key, object value);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetFoodSreverPriceListIfNew", ReplyAction="urn:ZoomMarketService/GetFoodSreverPriceListIfNewResponse")]
        void GetFoodSreverPriceListIfNew(string foodServerUID, ref string priceListUID, ref string transferID, out byte[] priceList);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetFoodSreverPriceListPathForClient", ReplyAction="urn:ZoomMarketService/GetFoodSreverPriceListPathForClientResponse")]
        string GetFoodSreverPriceListPathForClient(string foodServerUID, int clientMachineType, string clientLocale);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetFoodSreverPriceListPath", ReplyAction="urn:ZoomMarketService/GetFoodSreverPriceListPathResponse")]
        string GetFoodSreverPriceListPath(string foodServerUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetFoodSreverWebMenuPath", ReplyAction="urn:ZoomMarketService/GetFoodSreverWebMenuPathResponse")]
        string GetFoodSreverWebMenuPath(string foodServerUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetFoodSreverFullWebMenuPathForClient", ReplyAction="urn:ZoomMarketService/GetFoodSreverFullWebMenuPathForClientResponse")]
        string GetFoodSreverFullWebMenuPathForClient(string foodServerUID, int clientMachineType, string locale);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetFoodSreverFullWebMenuPath", ReplyAction="urn:ZoomMarketService/GetFoodSreverFullWebMenuPathResponse")]
        string GetFoodSreverFullWebMenuPath(string foodServerUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetProductXML", ReplyAction="urn:ZoomMarketService/GetProductXMLResponse")]
        string GetProductXML(string foodServerUID, string UID);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetFoodSreverWebMenuIfNew", ReplyAction="urn:ZoomMarketService/GetFoodSreverWebMenuIfNewResponse")]
        void GetFoodSreverWebMenuIfNew(string foodServerUID, ref string webMenuUID, ref string transferID, out byte[] webMenu);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/StartUpdatePriceList", ReplyAction="urn:ZoomMarketService/StartUpdatePriceListResponse")]
        string StartUpdatePriceList(string foodServerUID, string companyName, byte[] priceList);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/UpdatePriceList", ReplyAction="urn:ZoomMarketService/UpdatePriceListResponse")]
        void UpdatePriceList(string foodServerUID, byte[] priceList);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/EndUpdatePriceList", ReplyAction="urn:ZoomMarketService/EndUpdatePriceListResponse")]
        string EndUpdatePriceList(string foodServerUID, string companyName, byte[] priceList);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/StartUpdateLogoImage", ReplyAction="urn:ZoomMarketService/StartUpdateLogoImageResponse")]
        string StartUpdateLogoImage(string foodServerUID, string companyName, byte[] logoImage);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/UpdateLogoImage", ReplyAction="urn:ZoomMarketService/UpdateLogoImageResponse")]
        void UpdateLogoImage(string foodServerUID, byte[] logoImage);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/EndUpdateLogoImage", ReplyAction="urn:ZoomMarketService/EndUpdateLogoImageResponse")]
        string EndUpdateLogoImage(string foodServerUID, string companyName, byte[] logoImage);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/StartUpdateWebMenu", ReplyAction="urn:ZoomMarketService/StartUpdateWebMenuResponse")]
        string StartUpdateWebMenu(string foodServerUID, string companyName, byte[] webMenu);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/UpdateWebMenu", ReplyAction="urn:ZoomMarketService/UpdateWebMenuResponse")]
        void UpdateWebMenu(string foodServerUID, byte[] webMenu);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/EndUpdateWebMenu", ReplyAction="urn:ZoomMarketService/EndUpdateWebMenuResponse")]
        string EndUpdateWebMenu(string foodServerUID, string companyName, byte[] webMenu);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetDataUsingDataContract", ReplyAction="urn:ZoomMarketService/GetDataUsingDataContractResponse")]
        CompositeType GetDataUsingDataContract(CompositeType composite);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetMenu", ReplyAction="urn:ZoomMarketService/GetMenuResponse")]
        string GetMenu();
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/IsOrderInPreparation", ReplyAction="urn:ZoomMarketService/IsOrderInPreparationResponse")]
        bool IsOrderInPreparation(string orderUID, string foodServerUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/SendOrder", ReplyAction="urn:ZoomMarketService/SendOrderResponse")]
        string SendOrder(string orderXML);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetOrder", ReplyAction="urn:ZoomMarketService/GetOrderResponse")]
        string GetOrder(string orderXml);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:ZoomMarketService/GetPriceList", ReplyAction="urn:ZoomMarketService/GetPriceListResponse")]
        string GetPriceList();
    }
}
