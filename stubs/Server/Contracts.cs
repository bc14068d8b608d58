// Stands in for the service side of the maker's menu server and shop service: the contracts
// that 003's generated clients call (WebMeridianMenusService/IMeridianMenus.cs,
// ZoomMarketService/ZoomMarketService.cs, AlriNoService/AlriNoService.cs), with the same contract
// names, namespaces and actions, in their synchronous form, for the operations that are served.
using System;
using System.ServiceModel;
using MeridianConfigurator.WebMeridianMenusService;
using MeridianConfigurator.ZoomMarketService;

namespace MenuServer
{
    [ServiceContract(Name = "IMeridianMenus", Namespace = "http://tempuri.org/")]
    public interface IMeridianMenus
    {
        [OperationContract(Action="http://tempuri.org/IMeridianMenus/DeleteTextMenu", ReplyAction="http://tempuri.org/IMeridianMenus/DeleteTextMenuResponse")]
        void DeleteTextMenu(Guid textMenuID, string accountID, string deviceID, string applicationID, Guid credentialID);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/DeleteMeridianRoom", ReplyAction="http://tempuri.org/IMeridianMenus/DeleteMeridianRoomResponse")]
        void DeleteMeridianRoom(Guid meridianRoomID, string accountID, string deviceID, string applicationID, Guid credentialID);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/DeleteGraphicMenu", ReplyAction="http://tempuri.org/IMeridianMenus/DeleteGraphicMenuResponse")]
        void DeleteGraphicMenu(Guid graphicMenuID, string accountID, string deviceID, string applicationID, Guid credentialID);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/RegisterUser", ReplyAction="http://tempuri.org/IMeridianMenus/RegisterUserResponse")]
        Guid RegisterUser(string ownerEmail, string password, string organization, string vat, string address);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/UserExist", ReplyAction="http://tempuri.org/IMeridianMenus/UserExistResponse")]
        bool UserExist(string ownerEmail);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/Login", ReplyAction="http://tempuri.org/IMeridianMenus/LoginResponse")]
        Guid Login(string userName, string password);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/GetTextMenuTimestamp", ReplyAction="http://tempuri.org/IMeridianMenus/GetTextMenuTimestampResponse")]
        DateTime GetTextMenuTimestamp(Guid textMenuID);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/SetTextMenuGrandAccessUser", ReplyAction="http://tempuri.org/IMeridianMenus/SetTextMenuGrandAccessUserResponse")]
        void SetTextMenuGrandAccessUser(Guid graphicMenuID, string userID);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/MakeTextMenuEdit", ReplyAction="http://tempuri.org/IMeridianMenus/MakeTextMenuEditResponse")]
        void MakeTextMenuEdit(Guid textMenuID);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/CommitTextMenuChange", ReplyAction="http://tempuri.org/IMeridianMenus/CommitTextMenuChangeResponse")]
        void CommitTextMenuChange(Guid textMenuID);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/StartUpdateTextMenu", ReplyAction="http://tempuri.org/IMeridianMenus/StartUpdateTextMenuResponse")]
        string StartUpdateTextMenu(Guid textMenuID, string accountID, string deviceID, string applicationID, Guid credentialID, byte[] priceList);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/UpdateTextMenu", ReplyAction="http://tempuri.org/IMeridianMenus/UpdateTextMenuResponse")]
        void UpdateTextMenu(Guid textMenuID, byte[] priceList);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/FinalUpdateTextMenu", ReplyAction="http://tempuri.org/IMeridianMenus/FinalUpdateTextMenuResponse")]
        string FinalUpdateTextMenu(Guid textMenuID, string menuName, string accountID, string deviceID, string applicationID, Guid credentialID, byte[] priceList, DateTime timestamp);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/SetTextMenuName", ReplyAction="http://tempuri.org/IMeridianMenus/SetTextMenuNameResponse")]
        void SetTextMenuName(Guid textMenuID, string menuName);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/GetDevices", ReplyAction="http://tempuri.org/IMeridianMenus/GetDevicesResponse")]
        MeridianDeviceData[] GetDevices(string accountID, string password, string deviceID, string applicationID);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/AssignMeridianDeviceGraphicMenu", ReplyAction="http://tempuri.org/IMeridianMenus/AssignMeridianDeviceGraphicMenuResponse")]
        void AssignMeridianDeviceGraphicMenu(string deviceID, string applicationID, string deviceMenu, Guid graphicMenuID);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/RemoveMeridianDeviceGraphicMenu", ReplyAction="http://tempuri.org/IMeridianMenus/RemoveMeridianDeviceGraphicMenuResponse")]
        void RemoveMeridianDeviceGraphicMenu(string deviceID, string applicationID, string deviceMenu, Guid graphicMenuID);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/AssignMeridianDeviceRoom", ReplyAction="http://tempuri.org/IMeridianMenus/AssignMeridianDeviceRoomResponse")]
        void AssignMeridianDeviceRoom(string deviceID, string applicationID, string deviceMenu, Guid roomID);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/AssignMeridianDeviceTextMenu", ReplyAction="http://tempuri.org/IMeridianMenus/AssignMeridianDeviceTextMenuResponse")]
        void AssignMeridianDeviceTextMenu(string deviceID, string applicationID, string deviceMenu, Guid textMenuID);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/SetMeridianDeviceName", ReplyAction="http://tempuri.org/IMeridianMenus/SetMeridianDeviceNameResponse")]
        void SetMeridianDeviceName(string deviceID, string applicationID, string deviceName);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/GetGraphicMenuTimestamp", ReplyAction="http://tempuri.org/IMeridianMenus/GetGraphicMenuTimestampResponse")]
        DateTime GetGraphicMenuTimestamp(Guid graphicMenuID);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/SetGraphicMenuGrandAccessUser", ReplyAction="http://tempuri.org/IMeridianMenus/SetGraphicMenuGrandAccessUserResponse")]
        void SetGraphicMenuGrandAccessUser(Guid textMenuID, string userID);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/MakeGraphicMenuEdit", ReplyAction="http://tempuri.org/IMeridianMenus/MakeGraphicMenuEditResponse")]
        void MakeGraphicMenuEdit(Guid textMenuID);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/CommitGraphicMenuChange", ReplyAction="http://tempuri.org/IMeridianMenus/CommitGraphicMenuChangeResponse")]
        void CommitGraphicMenuChange(Guid textMenuID);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/GetGraphicMenuGrandAccessUser", ReplyAction="http://tempuri.org/IMeridianMenus/GetGraphicMenuGrandAccessUserResponse")]
        string GetGraphicMenuGrandAccessUser(Guid graphicMenuID);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/StartUpdateGraphicMenu", ReplyAction="http://tempuri.org/IMeridianMenus/StartUpdateGraphicMenuResponse")]
        string StartUpdateGraphicMenu(Guid graphicMenuID, string accountID, string deviceID, string applicationID, Guid credentialID, byte[] priceList);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/UpdateGraphicMenu", ReplyAction="http://tempuri.org/IMeridianMenus/UpdateGraphicMenuResponse")]
        void UpdateGraphicMenu(Guid graphicMenuID, byte[] priceList);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/FinalUpdateGraphicMenu", ReplyAction="http://tempuri.org/IMeridianMenus/FinalUpdateGraphicMenuResponse")]
        string FinalUpdateGraphicMenu(Guid graphicMenuID, string menuName, string accountID, string deviceID, string applicationID, Guid credentialID, byte[] priceList, DateTime timestamp);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/GetMeridianRoomTimestamp", ReplyAction="http://tempuri.org/IMeridianMenus/GetMeridianRoomTimestampResponse")]
        DateTime GetMeridianRoomTimestamp(Guid meridianRoomID);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/StartUpdateMeridianRoom", ReplyAction="http://tempuri.org/IMeridianMenus/StartUpdateMeridianRoomResponse")]
        string StartUpdateMeridianRoom(Guid meridianRoomID, string accountID, string deviceID, string applicationID, Guid credentialID, byte[] meridianRoomBuffer);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/UpdateMeridianRoom", ReplyAction="http://tempuri.org/IMeridianMenus/UpdateMeridianRoomResponse")]
        void UpdateMeridianRoom(Guid meridianRoomID, byte[] meridianRoomBuffer);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/FinalUpdateMeridianRoom", ReplyAction="http://tempuri.org/IMeridianMenus/FinalUpdateMeridianRoomResponse")]
        string FinalUpdateMeridianRoom(Guid meridianRoomID, string roomName, string accountID, string deviceID, string applicationID, Guid credentialID, byte[] meridianRoomBuffer, DateTime timestamp);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/GetMeridianMenus", ReplyAction="http://tempuri.org/IMeridianMenus/GetMeridianMenusResponse")]
        MeridianMenuData[] GetMeridianMenus(string deviceID);

        [OperationContract(Action="http://tempuri.org/IMeridianMenus/GetAppOwnerMeridianMenus", ReplyAction="http://tempuri.org/IMeridianMenus/GetAppOwnerMeridianMenusResponse")]
        MeridianMenuData[] GetAppOwnerMeridianMenus(string accountID, string password, string deviceID, string applicationID);
    }

    [ServiceContract(Name = "ZoomMarketService", Namespace = "")]
    public interface IZoomMarketService
    {
        [OperationContract(Action="urn:ZoomMarketService/GetRestCategories", ReplyAction="urn:ZoomMarketService/GetRestCategoriesResponse")]
        string[] GetRestCategories();

        [OperationContract(Action="urn:ZoomMarketService/UpdateFoodServer", ReplyAction="urn:ZoomMarketService/UpdateFoodServerResponse")]
        string UpdateFoodServer(FoodServerData foodServerData);

        [OperationContract(Action="urn:ZoomMarketService/GetFoodSreverPriceListPath", ReplyAction="urn:ZoomMarketService/GetFoodSreverPriceListPathResponse")]
        string GetFoodSreverPriceListPath(string foodServerUID);

        [OperationContract(Action="urn:ZoomMarketService/GetFoodSreverFullWebMenuPath", ReplyAction="urn:ZoomMarketService/GetFoodSreverFullWebMenuPathResponse")]
        string GetFoodSreverFullWebMenuPath(string foodServerUID);

        [OperationContract(Action="urn:ZoomMarketService/StartUpdatePriceList", ReplyAction="urn:ZoomMarketService/StartUpdatePriceListResponse")]
        string StartUpdatePriceList(string foodServerUID, string companyName, byte[] priceList);

        [OperationContract(Action="urn:ZoomMarketService/UpdatePriceList", ReplyAction="urn:ZoomMarketService/UpdatePriceListResponse")]
        void UpdatePriceList(string foodServerUID, byte[] priceList);

        [OperationContract(Action="urn:ZoomMarketService/EndUpdatePriceList", ReplyAction="urn:ZoomMarketService/EndUpdatePriceListResponse")]
        string EndUpdatePriceList(string foodServerUID, string companyName, byte[] priceList);

        [OperationContract(Action="urn:ZoomMarketService/StartUpdateLogoImage", ReplyAction="urn:ZoomMarketService/StartUpdateLogoImageResponse")]
        string StartUpdateLogoImage(string foodServerUID, string companyName, byte[] logoImage);

        [OperationContract(Action="urn:ZoomMarketService/UpdateLogoImage", ReplyAction="urn:ZoomMarketService/UpdateLogoImageResponse")]
        void UpdateLogoImage(string foodServerUID, byte[] logoImage);

        [OperationContract(Action="urn:ZoomMarketService/EndUpdateLogoImage", ReplyAction="urn:ZoomMarketService/EndUpdateLogoImageResponse")]
        string EndUpdateLogoImage(string foodServerUID, string companyName, byte[] logoImage);

        [OperationContract(Action="urn:ZoomMarketService/StartUpdateWebMenu", ReplyAction="urn:ZoomMarketService/StartUpdateWebMenuResponse")]
        string StartUpdateWebMenu(string foodServerUID, string companyName, byte[] webMenu);

        [OperationContract(Action="urn:ZoomMarketService/UpdateWebMenu", ReplyAction="urn:ZoomMarketService/UpdateWebMenuResponse")]
        void UpdateWebMenu(string foodServerUID, byte[] webMenu);

        [OperationContract(Action="urn:ZoomMarketService/EndUpdateWebMenu", ReplyAction="urn:ZoomMarketService/EndUpdateWebMenuResponse")]
        string EndUpdateWebMenu(string foodServerUID, string companyName, byte[] webMenu);
    }

    [ServiceContract(Name = "AlriNoService", Namespace = "")]
    public interface IAlriNoService
    {
        [OperationContract(Action="urn:AlriNoService/GetFoodSreverPriceListPath", ReplyAction="urn:AlriNoService/GetFoodSreverPriceListPathResponse")]
        string GetFoodSreverPriceListPath(string foodServerUID);

        [OperationContract(Action="urn:AlriNoService/GetFoodSreverFullWebMenuPath", ReplyAction="urn:AlriNoService/GetFoodSreverFullWebMenuPathResponse")]
        string GetFoodSreverFullWebMenuPath(string foodServerUID);
    }
}
