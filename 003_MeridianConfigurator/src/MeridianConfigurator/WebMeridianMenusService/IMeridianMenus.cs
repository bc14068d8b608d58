namespace MeridianConfigurator.WebMeridianMenusService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WebMeridianMenusService.IMeridianMenus")]
    public interface IMeridianMenus {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/DeleteTextMenu", ReplyAction="http://tempuri.org/IMeridianMenus/DeleteTextMenuResponse")]
        void DeleteTextMenu(System.Guid textMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/DeleteTextMenu", ReplyAction="http://tempuri.org/IMeridianMenus/DeleteTextMenuResponse")]
        System.IAsyncResult BeginDeleteTextMenu(System.Guid textMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteTextMenu(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/DeleteMeridianRoom", ReplyAction="http://tempuri.org/IMeridianMenus/DeleteMeridianRoomResponse")]
        void DeleteMeridianRoom(System.Guid meridianRoomID, string accountID, string deviceID, string applicationID, System.Guid credentialID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/DeleteMeridianRoom", ReplyAction="http://tempuri.org/IMeridianMenus/DeleteMeridianRoomResponse")]
        System.IAsyncResult BeginDeleteMeridianRoom(System.Guid meridianRoomID, string accountID, string deviceID, string applicationID, System.Guid credentialID, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteMeridianRoom(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/DeleteGraphicMenu", ReplyAction="http://tempuri.org/IMeridianMenus/DeleteGraphicMenuResponse")]
        void DeleteGraphicMenu(System.Guid graphicMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/DeleteGraphicMenu", ReplyAction="http://tempuri.org/IMeridianMenus/DeleteGraphicMenuResponse")]
        System.IAsyncResult BeginDeleteGraphicMenu(System.Guid graphicMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteGraphicMenu(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/DoWork", ReplyAction="http://tempuri.org/IMeridianMenus/DoWorkResponse")]
        string DoWork();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/DoWork", ReplyAction="http://tempuri.org/IMeridianMenus/DoWorkResponse")]
        System.IAsyncResult BeginDoWork(System.AsyncCallback callback, object asyncState);
        
        string EndDoWork(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/RegisterUser", ReplyAction="http://tempuri.org/IMeridianMenus/RegisterUserResponse")]
        System.Guid RegisterUser(string ownerEmail, string password, string organization, string vat, string address);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/RegisterUser", ReplyAction="http://tempuri.org/IMeridianMenus/RegisterUserResponse")]
        System.IAsyncResult BeginRegisterUser(string ownerEmail, string password, string organization, string vat, string address, System.AsyncCallback callback, object asyncState);
        
        System.Guid EndRegisterUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/UserExist", ReplyAction="http://tempuri.org/IMeridianMenus/UserExistResponse")]
        bool UserExist(string ownerEmail);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/UserExist", ReplyAction="http://tempuri.org/IMeridianMenus/UserExistResponse")]
        System.IAsyncResult BeginUserExist(string ownerEmail, System.AsyncCallback callback, object asyncState);
        
        bool EndUserExist(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/Login", ReplyAction="http://tempuri.org/IMeridianMenus/LoginResponse")]
        System.Guid Login(string userName, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/Login", ReplyAction="http://tempuri.org/IMeridianMenus/LoginResponse")]
        System.IAsyncResult BeginLogin(string userName, string password, System.AsyncCallback callback, object asyncState);
        
        System.Guid EndLogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/TranslateTextMenu", ReplyAction="http://tempuri.org/IMeridianMenus/TranslateTextMenuResponse")]
        void TranslateTextMenu(System.Guid textMenuID, string from, string to);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/TranslateTextMenu", ReplyAction="http://tempuri.org/IMeridianMenus/TranslateTextMenuResponse")]
        System.IAsyncResult BeginTranslateTextMenu(System.Guid textMenuID, string from, string to, System.AsyncCallback callback, object asyncState);
        
        void EndTranslateTextMenu(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/TranslateMenu", ReplyAction="http://tempuri.org/IMeridianMenus/TranslateMenuResponse")]
        void TranslateMenu(System.Guid menuID, string fromlang, string tolang);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/TranslateMenu", ReplyAction="http://tempuri.org/IMeridianMenus/TranslateMenuResponse")]
        System.IAsyncResult BeginTranslateMenu(System.Guid menuID, string fromlang, string tolang, System.AsyncCallback callback, object asyncState);
        
        void EndTranslateMenu(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/TranslateGraphicMenu", ReplyAction="http://tempuri.org/IMeridianMenus/TranslateGraphicMenuResponse")]
        void TranslateGraphicMenu(System.Guid graphicMenuID, string from, string to);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/TranslateGraphicMenu", ReplyAction="http://tempuri.org/IMeridianMenus/TranslateGraphicMenuResponse")]
        System.IAsyncResult BeginTranslateGraphicMenu(System.Guid graphicMenuID, string from, string to, System.AsyncCallback callback, object asyncState);
        
        void EndTranslateGraphicMenu(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/GetTextMenuTimestamp", ReplyAction="http://tempuri.org/IMeridianMenus/GetTextMenuTimestampResponse")]
        System.DateTime GetTextMenuTimestamp(System.Guid textMenuID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/GetTextMenuTimestamp", ReplyAction="http://tempuri.org/IMeridianMenus/GetTextMenuTimestampResponse")]
        System.IAsyncResult BeginGetTextMenuTimestamp(System.Guid textMenuID, System.AsyncCallback callback, object asyncState);
        
        System.DateTime EndGetTextMenuTimestamp(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/SetTextMenuGrandAccessUser", ReplyAction="http://tempuri.org/IMeridianMenus/SetTextMenuGrandAccessUserResponse")]
        void SetTextMenuGrandAccessUser(System.Guid graphicMenuID, string userID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/SetTextMenuGrandAccessUser", ReplyAction="http://tempuri.org/IMeridianMenus/SetTextMenuGrandAccessUserResponse")]
        System.IAsyncResult BeginSetTextMenuGrandAccessUser(System.Guid graphicMenuID, string userID, System.AsyncCallback callback, object asyncState);
        
        void EndSetTextMenuGrandAccessUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/MakeTextMenuEdit", ReplyAction="http://tempuri.org/IMeridianMenus/MakeTextMenuEditResponse")]
        void MakeTextMenuEdit(System.Guid textMenuID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/MakeTextMenuEdit", ReplyAction="http://tempuri.org/IMeridianMenus/MakeTextMenuEditResponse")]
        System.IAsyncResult BeginMakeTextMenuEdit(System.Guid textMenuID, System.AsyncCallback callback, object asyncState);
        
        void EndMakeTextMenuEdit(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/CommitTextMenuChange", ReplyAction="http://tempuri.org/IMeridianMenus/CommitTextMenuChangeResponse")]
        void CommitTextMenuChange(System.Guid textMenuID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/CommitTextMenuChange", ReplyAction="http://tempuri.org/IMeridianMenus/CommitTextMenuChangeResponse")]
        System.IAsyncResult BeginCommitTextMenuChange(System.Guid textMenuID, System.AsyncCallback callback, object asyncState);
        
        void EndCommitTextMenuChange(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/StartUpdateTextMenu", ReplyAction="http://tempuri.org/IMeridianMenus/StartUpdateTextMenuResponse")]
        string StartUpdateTextMenu(System.Guid textMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/StartUpdateTextMenu", ReplyAction="http://tempuri.org/IMeridianMenus/StartUpdateTextMenuResponse")]
        System.IAsyncResult BeginStartUpdateTextMenu(System.Guid textMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList, System.AsyncCallback callback, object asyncState);
        
        string EndStartUpdateTextMenu(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/UpdateTextMenu", ReplyAction="http://tempuri.org/IMeridianMenus/UpdateTextMenuResponse")]
        void UpdateTextMenu(System.Guid textMenuID, byte[] priceList);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/UpdateTextMenu", ReplyAction="http://tempuri.org/IMeridianMenus/UpdateTextMenuResponse")]
        System.IAsyncResult BeginUpdateTextMenu(System.Guid textMenuID, byte[] priceList, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateTextMenu(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/FinalUpdateTextMenu", ReplyAction="http://tempuri.org/IMeridianMenus/FinalUpdateTextMenuResponse")]
        string FinalUpdateTextMenu(System.Guid textMenuID, string menuName, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList, System.DateTime timestamp);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/FinalUpdateTextMenu", ReplyAction="http://tempuri.org/IMeridianMenus/FinalUpdateTextMenuResponse")]
        System.IAsyncResult BeginFinalUpdateTextMenu(System.Guid textMenuID, string menuName, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList, System.DateTime timestamp, System.AsyncCallback callback, object asyncState);
        
        string EndFinalUpdateTextMenu(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/SetTextMenuName", ReplyAction="http://tempuri.org/IMeridianMenus/SetTextMenuNameResponse")]
        void SetTextMenuName(System.Guid textMenuID, string menuName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/SetTextMenuName", ReplyAction="http://tempuri.org/IMeridianMenus/SetTextMenuNameResponse")]
        System.IAsyncResult BeginSetTextMenuName(System.Guid textMenuID, string menuName, System.AsyncCallback callback, object asyncState);
        
        void EndSetTextMenuName(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/GetDevices", ReplyAction="http://tempuri.org/IMeridianMenus/GetDevicesResponse")]
        MeridianDeviceData[] GetDevices(string accountID, string password, string deviceID, string applicationID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/GetDevices", ReplyAction="http://tempuri.org/IMeridianMenus/GetDevicesResponse")]
        System.IAsyncResult BeginGetDevices(string accountID, string password, string deviceID, string applicationID, System.AsyncCallback callback, object asyncState);
        
        MeridianDeviceData[] EndGetDevices(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/AssignMeridianDeviceGraphicMenu", ReplyAction="http://tempuri.org/IMeridianMenus/AssignMeridianDeviceGraphicMenuResponse")]
        void AssignMeridianDeviceGraphicMenu(string deviceID, string applicationID, string deviceMenu, System.Guid graphicMenuID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/AssignMeridianDeviceGraphicMenu", ReplyAction="http://tempuri.org/IMeridianMenus/AssignMeridianDeviceGraphicMenuResponse")]
        System.IAsyncResult BeginAssignMeridianDeviceGraphicMenu(string deviceID, string applicationID, string deviceMenu, System.Guid graphicMenuID, System.AsyncCallback callback, object asyncState);
        
        void EndAssignMeridianDeviceGraphicMenu(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/RemoveMeridianDeviceGraphicMenu", ReplyAction="http://tempuri.org/IMeridianMenus/RemoveMeridianDeviceGraphicMenuResponse")]
        void RemoveMeridianDeviceGraphicMenu(string deviceID, string applicationID, string deviceMenu, System.Guid graphicMenuID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/RemoveMeridianDeviceGraphicMenu", ReplyAction="http://tempuri.org/IMeridianMenus/RemoveMeridianDeviceGraphicMenuResponse")]
        System.IAsyncResult BeginRemoveMeridianDeviceGraphicMenu(string deviceID, string applicationID, string deviceMenu, System.Guid graphicMenuID, System.AsyncCallback callback, object asyncState);
        
        void EndRemoveMeridianDeviceGraphicMenu(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/AssignMeridianDeviceRoom", ReplyAction="http://tempuri.org/IMeridianMenus/AssignMeridianDeviceRoomResponse")]
        void AssignMeridianDeviceRoom(string deviceID, string applicationID, string deviceMenu, System.Guid roomID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/AssignMeridianDeviceRoom", ReplyAction="http://tempuri.org/IMeridianMenus/AssignMeridianDeviceRoomResponse")]
        System.IAsyncResult BeginAssignMeridianDeviceRoom(string deviceID, string applicationID, string deviceMenu, System.Guid roomID, System.AsyncCallback callback, object asyncState);
        
        void EndAssignMeridianDeviceRoom(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/RemoveMeridianDeviceRoom", ReplyAction="http://tempuri.org/IMeridianMenus/RemoveMeridianDeviceRoomResponse")]
        void RemoveMeridianDeviceRoom(string deviceID, string applicationID, string deviceMenu, System.Guid roomID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/RemoveMeridianDeviceRoom", ReplyAction="http://tempuri.org/IMeridianMenus/RemoveMeridianDeviceRoomResponse")]
        System.IAsyncResult BeginRemoveMeridianDeviceRoom(string deviceID, string applicationID, string deviceMenu, System.Guid roomID, System.AsyncCallback callback, object asyncState);
        
        void EndRemoveMeridianDeviceRoom(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/AssignMeridianDeviceTextMenu", ReplyAction="http://tempuri.org/IMeridianMenus/AssignMeridianDeviceTextMenuResponse")]
        void AssignMeridianDeviceTextMenu(string deviceID, string applicationID, string deviceMenu, System.Guid textMenuID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/AssignMeridianDeviceTextMenu", ReplyAction="http://tempuri.org/IMeridianMenus/AssignMeridianDeviceTextMenuResponse")]
        System.IAsyncResult BeginAssignMeridianDeviceTextMenu(string deviceID, string applicationID, string deviceMenu, System.Guid textMenuID, System.AsyncCallback callback, object asyncState);
        
        void EndAssignMeridianDeviceTextMenu(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/RemoveMeridianDeviceRoomTextMenu", ReplyAction="http://tempuri.org/IMeridianMenus/RemoveMeridianDeviceRoomTextMenuResponse")]
        void RemoveMeridianDeviceRoomTextMenu(string deviceID, string applicationID, string deviceMenu, System.Guid textMenuID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/RemoveMeridianDeviceRoomTextMenu", ReplyAction="http://tempuri.org/IMeridianMenus/RemoveMeridianDeviceRoomTextMenuResponse")]
        System.IAsyncResult BeginRemoveMeridianDeviceRoomTextMenu(string deviceID, string applicationID, string deviceMenu, System.Guid textMenuID, System.AsyncCallback callback, object asyncState);
        
        void EndRemoveMeridianDeviceRoomTextMenu(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/SetMeridianDeviceName", ReplyAction="http://tempuri.org/IMeridianMenus/SetMeridianDeviceNameResponse")]
        void SetMeridianDeviceName(string deviceID, string applicationID, string deviceName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/SetMeridianDeviceName", ReplyAction="http://tempuri.org/IMeridianMenus/SetMeridianDeviceNameResponse")]
        System.IAsyncResult BeginSetMeridianDeviceName(string deviceID, string applicationID, string deviceName, System.AsyncCallback callback, object asyncState);
        
        void EndSetMeridianDeviceName(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/GetGraphicMenuTimestamp", ReplyAction="http://tempuri.org/IMeridianMenus/GetGraphicMenuTimestampResponse")]
        System.DateTime GetGraphicMenuTimestamp(System.Guid graphicMenuID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/GetGraphicMenuTimestamp", ReplyAction="http://tempuri.org/IMeridianMenus/GetGraphicMenuTimestampResponse")]
        System.IAsyncResult BeginGetGraphicMenuTimestamp(System.Guid graphicMenuID, System.AsyncCallback callback, object asyncState);
        
        System.DateTime EndGetGraphicMenuTimestamp(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/SetGraphicMenuGrandAccessUser", ReplyAction="http://tempuri.org/IMeridianMenus/SetGraphicMenuGrandAccessUserResponse")]
        void SetGraphicMenuGrandAccessUser(System.Guid textMenuID, string userID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/SetGraphicMenuGrandAccessUser", ReplyAction="http://tempuri.org/IMeridianMenus/SetGraphicMenuGrandAccessUserResponse")]
        System.IAsyncResult BeginSetGraphicMenuGrandAccessUser(System.Guid textMenuID, string userID, System.AsyncCallback callback, object asyncState);
        
        void EndSetGraphicMenuGrandAccessUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/MakeGraphicMenuEdit", ReplyAction="http://tempuri.org/IMeridianMenus/MakeGraphicMenuEditResponse")]
        void MakeGraphicMenuEdit(System.Guid textMenuID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/MakeGraphicMenuEdit", ReplyAction="http://tempuri.org/IMeridianMenus/MakeGraphicMenuEditResponse")]
        System.IAsyncResult BeginMakeGraphicMenuEdit(System.Guid textMenuID, System.AsyncCallback callback, object asyncState);
        
        void EndMakeGraphicMenuEdit(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/CommitGraphicMenuChange", ReplyAction="http://tempuri.org/IMeridianMenus/CommitGraphicMenuChangeResponse")]
        void CommitGraphicMenuChange(System.Guid textMenuID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/CommitGraphicMenuChange", ReplyAction="http://tempuri.org/IMeridianMenus/CommitGraphicMenuChangeResponse")]
        System.IAsyncResult BeginCommitGraphicMenuChange(System.Guid textMenuID, System.AsyncCallback callback, object asyncState);
        
        void EndCommitGraphicMenuChange(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/GetGraphicMenuGrandAccessUser", ReplyAction="http://tempuri.org/IMeridianMenus/GetGraphicMenuGrandAccessUserResponse")]
        string GetGraphicMenuGrandAccessUser(System.Guid graphicMenuID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/GetGraphicMenuGrandAccessUser", ReplyAction="http://tempuri.org/IMeridianMenus/GetGraphicMenuGrandAccessUserResponse")]
        System.IAsyncResult BeginGetGraphicMenuGrandAccessUser(System.Guid graphicMenuID, System.AsyncCallback callback, object asyncState);
        
        string EndGetGraphicMenuGrandAccessUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/StartUpdateGraphicMenu", ReplyAction="http://tempuri.org/IMeridianMenus/StartUpdateGraphicMenuResponse")]
        string StartUpdateGraphicMenu(System.Guid graphicMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/StartUpdateGraphicMenu", ReplyAction="http://tempuri.org/IMeridianMenus/StartUpdateGraphicMenuResponse")]
        System.IAsyncResult BeginStartUpdateGraphicMenu(System.Guid graphicMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList, System.AsyncCallback callback, object asyncState);
        
        string EndStartUpdateGraphicMenu(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/UpdateGraphicMenu", ReplyAction="http://tempuri.org/IMeridianMenus/UpdateGraphicMenuResponse")]
        void UpdateGraphicMenu(System.Guid graphicMenuID, byte[] priceList);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/UpdateGraphicMenu", ReplyAction="http://tempuri.org/IMeridianMenus/UpdateGraphicMenuResponse")]
        System.IAsyncResult BeginUpdateGraphicMenu(System.Guid graphicMenuID, byte[] priceList, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateGraphicMenu(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/FinalUpdateGraphicMenu", ReplyAction="http://tempuri.org/IMeridianMenus/FinalUpdateGraphicMenuResponse")]
        string FinalUpdateGraphicMenu(System.Guid graphicMenuID, string menuName, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList, System.DateTime timestamp);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/FinalUpdateGraphicMenu", ReplyAction="http://tempuri.org/IMeridianMenus/FinalUpdateGraphicMenuResponse")]
        System.IAsyncResult BeginFinalUpdateGraphicMenu(System.Guid graphicMenuID, string menuName, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList, System.DateTime timestamp, System.AsyncCallback callback, object asyncState);
        
        string EndFinalUpdateGraphicMenu(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/SetGraphicMenuName", ReplyAction="http://tempuri.org/IMeridianMenus/SetGraphicMenuNameResponse")]
        void SetGraphicMenuName(System.Guid textMenuID, string menuName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/SetGraphicMenuName", ReplyAction="http://tempuri.org/IMeridianMenus/SetGraphicMenuNameResponse")]
        System.IAsyncResult BeginSetGraphicMenuName(System.Guid textMenuID, string menuName, System.AsyncCallback callback, object asyncState);
        
        void EndSetGraphicMenuName(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/GetMeridianRoomTimestamp", ReplyAction="http://tempuri.org/IMeridianMenus/GetMeridianRoomTimestampResponse")]
        System.DateTime GetMeridianRoomTimestamp(System.Guid meridianRoomID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/GetMeridianRoomTimestamp", ReplyAction="http://tempuri.org/IMeridianMenus/GetMeridianRoomTimestampResponse")]
        System.IAsyncResult BeginGetMeridianRoomTimestamp(System.Guid meridianRoomID, System.AsyncCallback callback, object asyncState);
        
        System.DateTime EndGetMeridianRoomTimestamp(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/StartUpdateMeridianRoom", ReplyAction="http://tempuri.org/IMeridianMenus/StartUpdateMeridianRoomResponse")]
        string StartUpdateMeridianRoom(System.Guid meridianRoomID, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] meridianRoomBuffer);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/StartUpdateMeridianRoom", ReplyAction="http://tempuri.org/IMeridianMenus/StartUpdateMeridianRoomResponse")]
        System.IAsyncResult BeginStartUpdateMeridianRoom(System.Guid meridianRoomID, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] meridianRoomBuffer, System.AsyncCallback callback, object asyncState);
        
        string EndStartUpdateMeridianRoom(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/UpdateMeridianRoom", ReplyAction="http://tempuri.org/IMeridianMenus/UpdateMeridianRoomResponse")]
        void UpdateMeridianRoom(System.Guid meridianRoomID, byte[] meridianRoomBuffer);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/UpdateMeridianRoom", ReplyAction="http://tempuri.org/IMeridianMenus/UpdateMeridianRoomResponse")]
        System.IAsyncResult BeginUpdateMeridianRoom(System.Guid meridianRoomID, byte[] meridianRoomBuffer, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateMeridianRoom(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/FinalUpdateMeridianRoom", ReplyAction="http://tempuri.org/IMeridianMenus/FinalUpdateMeridianRoomResponse")]
        string FinalUpdateMeridianRoom(System.Guid meridianRoomID, string roomName, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] meridianRoomBuffer, System.DateTime timestamp);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/FinalUpdateMeridianRoom", ReplyAction="http://tempuri.org/IMeridianMenus/FinalUpdateMeridianRoomResponse")]
        System.IAsyncResult BeginFinalUpdateMeridianRoom(System.Guid meridianRoomID, string roomName, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] meridianRoomBuffer, System.DateTime timestamp, System.AsyncCallback callback, object asyncState);
        
        string EndFinalUpdateMeridianRoom(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/SetMeridianRoomName", ReplyAction="http://tempuri.org/IMeridianMenus/SetMeridianRoomNameResponse")]
        void SetMeridianRoomName(System.Guid textMenuID, string roomName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/SetMeridianRoomName", ReplyAction="http://tempuri.org/IMeridianMenus/SetMeridianRoomNameResponse")]
        System.IAsyncResult BeginSetMeridianRoomName(System.Guid textMenuID, string roomName, System.AsyncCallback callback, object asyncState);
        
        void EndSetMeridianRoomName(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/GetMeridianMenus", ReplyAction="http://tempuri.org/IMeridianMenus/GetMeridianMenusResponse")]
        MeridianMenuData[] GetMeridianMenus(string deviceID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/GetMeridianMenus", ReplyAction="http://tempuri.org/IMeridianMenus/GetMeridianMenusResponse")]
        System.IAsyncResult BeginGetMeridianMenus(string deviceID, System.AsyncCallback callback, object asyncState);
        
        MeridianMenuData[] EndGetMeridianMenus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/TranslateMeridianMenus", ReplyAction="http://tempuri.org/IMeridianMenus/TranslateMeridianMenusResponse")]
        MeridianMenuData[] TranslateMeridianMenus(string deviceID, string fromlang, string tolang);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/TranslateMeridianMenus", ReplyAction="http://tempuri.org/IMeridianMenus/TranslateMeridianMenusResponse")]
        System.IAsyncResult BeginTranslateMeridianMenus(string deviceID, string fromlang, string tolang, System.AsyncCallback callback, object asyncState);
        
        MeridianMenuData[] EndTranslateMeridianMenus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/GetAppOwnerMeridianMenus", ReplyAction="http://tempuri.org/IMeridianMenus/GetAppOwnerMeridianMenusResponse")]
        MeridianMenuData[] GetAppOwnerMeridianMenus(string accountID, string password, string deviceID, string applicationID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/GetAppOwnerMeridianMenus", ReplyAction="http://tempuri.org/IMeridianMenus/GetAppOwnerMeridianMenusResponse")]
        System.IAsyncResult BeginGetAppOwnerMeridianMenus(string accountID, string password, string deviceID, string applicationID, System.AsyncCallback callback, object asyncState);
        
        MeridianMenuData[] EndGetAppOwnerMeridianMenus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/GetAccountMeridianMenus", ReplyAction="http://tempuri.org/IMeridianMenus/GetAccountMeridianMenusResponse")]
        MeridianMenuData[] GetAccountMeridianMenus(System.Guid credentialID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/GetAccountMeridianMenus", ReplyAction="http://tempuri.org/IMeridianMenus/GetAccountMeridianMenusResponse")]
        System.IAsyncResult BeginGetAccountMeridianMenus(System.Guid credentialID, System.AsyncCallback callback, object asyncState);
        
        MeridianMenuData[] EndGetAccountMeridianMenus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMeridianMenus/GetDevice", ReplyAction="http://tempuri.org/IMeridianMenus/GetDeviceResponse")]
        MeridianDeviceData GetDevice(string deviceID, string applicationID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMeridianMenus/GetDevice", ReplyAction="http://tempuri.org/IMeridianMenus/GetDeviceResponse")]
        System.IAsyncResult BeginGetDevice(string deviceID, string applicationID, System.AsyncCallback callback, object asyncState);
        
        MeridianDeviceData EndGetDevice(System.IAsyncResult result);
    }
}
