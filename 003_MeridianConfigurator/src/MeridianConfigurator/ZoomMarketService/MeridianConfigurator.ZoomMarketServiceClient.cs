using System.ServiceModel;

namespace MeridianConfigurator.ZoomMarketService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ZoomMarketServiceClient : System.ServiceModel.ClientBase<ZoomMarketService>, ZoomMarketService {

        public ZoomMarketServiceClient() {
        }

        public ZoomMarketServiceClient(string endpointConfigurationName) :
            base(endpointConfigurationName) {
        }

        public ZoomMarketServiceClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress) {
        }

        public ZoomMarketServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress) {
        }

        public ZoomMarketServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress) {
        }

        public void PrintTest(string text, string url)
        {
            base.Channel.PrintTest(text, url);
        }

        public bool IsFoodServerConnected(string foodServerUID)
        {
            return base.Channel.IsFoodServerConnected(foodServerUID);
        }

        public void CannotSendOrder(string foodServerUID, MeridianConfigurator.ZoomMarketService.AddressData addressData)
        {
            base.Channel.CannotSendOrder(foodServerUID, addressData);
        }

        public FoodServerData[] GetFoodSreversOnNeighbourhoodForClient(double longitude, double latitude, string address, int clientMachineType, string locale)
        {
            return base.Channel.GetFoodSreversOnNeighbourhoodForClient(longitude, latitude, address, clientMachineType, locale);
        }

        public FoodServerData[] GetFoodSreversOnNeighbourhood(double longitude, double latitude, string address)
        {
            return base.Channel.GetFoodSreversOnNeighbourhood(longitude, latitude, address);
        }
        
        public void SetFoodSreverConnectionData(string foodServerUID, MeridianConfigurator.ZoomMarketService.FoodServerConnectionData foodServerData)
        {
            base.Channel.SetFoodSreverConnectionData(foodServerUID, foodServerData);
        }
        
        public FoodServerConnectionData GetFoodSreverConnectionData(string foodServerUID)
        {
            return base.Channel.GetFoodSreverConnectionData(foodServerUID);
        }
        
        public FoodServerData GetFoodSreverData(string foodServerUID)
        {
            return base.Channel.GetFoodSreverData(foodServerUID);
        }
        
        public byte[][] GetLogos()
        {
            return base.Channel.GetLogos();
        }
        
        public string[] GetGiftsAdvertises()
        {
            return base.Channel.GetGiftsAdvertises();
        }
        
        public string[] GetRestCategories()
        {
            return base.Channel.GetRestCategories();
        }
        
        public void SetExcludedProducts(string foodServerID, string[] excludedProducts)
        {
            base.Channel.SetExcludedProducts(foodServerID, excludedProducts);
        }
        
        public string SetFoodServerRelayServiceData(string foodServerData, string serviceBusEndPoint)
        {
            return base.Channel.SetFoodServerRelayServiceData(foodServerData, serviceBusEndPoint);
        }
        
        public string UpdateFoodServer(FoodServerData foodServerData)
        {
            return base.Channel.UpdateFoodServer(foodServerData);
        }

        public string GetData(int value)
        {
            return base.Channel.GetData(value);
        }

        public AddressData[] GetCoordinates(string address)
        {
            return base.Channel.GetCoordinates(address);
        }
        
        public object GetSessionVariable(string key)
        {
            return base.Channel.GetSessionVariable(key);
        }
        
        public int SetSessionVariable(string key, object value)
        {
            return base.Channel.SetSessionVariable(key, value);
        }

        public void GetFoodSreverPriceListIfNew(string foodServerUID, ref string priceListUID, ref string transferID, out byte[] priceList)
        {
            base.Channel.GetFoodSreverPriceListIfNew(foodServerUID, ref priceListUID, ref transferID, out priceList);
        }
        
        public string GetFoodSreverPriceListPathForClient(string foodServerUID, int clientMachineType, string clientLocale)
        {
            return base.Channel.GetFoodSreverPriceListPathForClient(foodServerUID, clientMachineType, clientLocale);
        }

        public string GetFoodSreverPriceListPath(string foodServerUID)
        {
            return base.Channel.GetFoodSreverPriceListPath(foodServerUID);
        }

        public string GetFoodSreverWebMenuPath(string foodServerUID)
        {
            return base.Channel.GetFoodSreverWebMenuPath(foodServerUID);
        }
        
        public string GetFoodSreverFullWebMenuPathForClient(string foodServerUID, int clientMachineType, string locale)
        {
            return base.Channel.GetFoodSreverFullWebMenuPathForClient(foodServerUID, clientMachineType, locale);
        }
        
        public string GetFoodSreverFullWebMenuPath(string foodServerUID)
        {
            return base.Channel.GetFoodSreverFullWebMenuPath(foodServerUID);
        }
        
        public string GetProductXML(string foodServerUID, string UID)
        {
            return base.Channel.GetProductXML(foodServerUID, UID);
        }

        public void GetFoodSreverWebMenuIfNew(string foodServerUID, ref string webMenuUID, ref string transferID, out byte[] webMenu)
        {
            base.Channel.GetFoodSreverWebMenuIfNew(foodServerUID, ref webMenuUID, ref transferID, out webMenu);
        }

        public string StartUpdatePriceList(string foodServerUID, string companyName, byte[] priceList)
        {
            return base.Channel.StartUpdatePriceList(foodServerUID, companyName, priceList);
        }
        
        public void UpdatePriceList(string foodServerUID, byte[] priceList)
        {
            base.Channel.UpdatePriceList(foodServerUID, priceList);
        }
        
        public string EndUpdatePriceList(string foodServerUID, string companyName, byte[] priceList)
        {
            return base.Channel.EndUpdatePriceList(foodServerUID, companyName, priceList);
        }

        public string StartUpdateLogoImage(string foodServerUID, string companyName, byte[] logoImage)
        {
            return base.Channel.StartUpdateLogoImage(foodServerUID, companyName, logoImage);
        }
        
        public void UpdateLogoImage(string foodServerUID, byte[] logoImage)
        {
            base.Channel.UpdateLogoImage(foodServerUID, logoImage);
        }
        
        public string EndUpdateLogoImage(string foodServerUID, string companyName, byte[] logoImage)
        {
            return base.Channel.EndUpdateLogoImage(foodServerUID, companyName, logoImage);
        }

        public string StartUpdateWebMenu(string foodServerUID, string companyName, byte[] webMenu)
        {
            return base.Channel.StartUpdateWebMenu(foodServerUID, companyName, webMenu);
        }
        
        public void UpdateWebMenu(string foodServerUID, byte[] webMenu)
        {
            base.Channel.UpdateWebMenu(foodServerUID, webMenu);
        }
        
        public string EndUpdateWebMenu(string foodServerUID, string companyName, byte[] webMenu)
        {
            return base.Channel.EndUpdateWebMenu(foodServerUID, companyName, webMenu);
        }

        public CompositeType GetDataUsingDataContract(CompositeType composite)
        {
            return base.Channel.GetDataUsingDataContract(composite);
        }

        public string GetMenu()
        {
            return base.Channel.GetMenu();
        }

        public bool IsOrderInPreparation(string orderUID, string foodServerUID)
        {
            return base.Channel.IsOrderInPreparation(orderUID, foodServerUID);
        }

        public string SendOrder(string orderXML)
        {
            return base.Channel.SendOrder(orderXML);
        }

        public string GetOrder(string orderXml)
        {
            return base.Channel.GetOrder(orderXml);
        }

        public string GetPriceList()
        {
            return base.Channel.GetPriceList();
        }
    }
}
