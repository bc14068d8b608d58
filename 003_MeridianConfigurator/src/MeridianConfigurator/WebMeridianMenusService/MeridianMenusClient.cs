namespace MeridianConfigurator.WebMeridianMenusService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MeridianMenusClient : System.ServiceModel.ClientBase<IMeridianMenus>, IMeridianMenus {
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginDeleteTextMenuDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndDeleteTextMenuDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteTextMenuCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginDeleteMeridianRoomDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndDeleteMeridianRoomDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteMeridianRoomCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginDeleteGraphicMenuDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndDeleteGraphicMenuDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteGraphicMenuCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginDoWorkDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndDoWorkDelegate;
        
        private System.Threading.SendOrPostCallback onDoWorkCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginRegisterUserDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndRegisterUserDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginUserExistDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndUserExistDelegate;
        
        private System.Threading.SendOrPostCallback onUserExistCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginLoginDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndLoginDelegate;
        
        private System.Threading.SendOrPostCallback onLoginCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginTranslateTextMenuDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndTranslateTextMenuDelegate;
        
        private System.Threading.SendOrPostCallback onTranslateTextMenuCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginTranslateMenuDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndTranslateMenuDelegate;
        
        private System.Threading.SendOrPostCallback onTranslateMenuCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginTranslateGraphicMenuDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndTranslateGraphicMenuDelegate;
        
        private System.Threading.SendOrPostCallback onTranslateGraphicMenuCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginGetTextMenuTimestampDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndGetTextMenuTimestampDelegate;
        
        private System.Threading.SendOrPostCallback onGetTextMenuTimestampCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginSetTextMenuGrandAccessUserDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndSetTextMenuGrandAccessUserDelegate;
        
        private System.Threading.SendOrPostCallback onSetTextMenuGrandAccessUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginMakeTextMenuEditDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndMakeTextMenuEditDelegate;
        
        private System.Threading.SendOrPostCallback onMakeTextMenuEditCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginCommitTextMenuChangeDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndCommitTextMenuChangeDelegate;
        
        private System.Threading.SendOrPostCallback onCommitTextMenuChangeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginStartUpdateTextMenuDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndStartUpdateTextMenuDelegate;
        
        private System.Threading.SendOrPostCallback onStartUpdateTextMenuCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginUpdateTextMenuDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndUpdateTextMenuDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateTextMenuCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginFinalUpdateTextMenuDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndFinalUpdateTextMenuDelegate;
        
        private System.Threading.SendOrPostCallback onFinalUpdateTextMenuCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginSetTextMenuNameDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndSetTextMenuNameDelegate;
        
        private System.Threading.SendOrPostCallback onSetTextMenuNameCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginGetDevicesDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndGetDevicesDelegate;
        
        private System.Threading.SendOrPostCallback onGetDevicesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginAssignMeridianDeviceGraphicMenuDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndAssignMeridianDeviceGraphicMenuDelegate;
        
        private System.Threading.SendOrPostCallback onAssignMeridianDeviceGraphicMenuCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginRemoveMeridianDeviceGraphicMenuDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndRemoveMeridianDeviceGraphicMenuDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveMeridianDeviceGraphicMenuCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginAssignMeridianDeviceRoomDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndAssignMeridianDeviceRoomDelegate;
        
        private System.Threading.SendOrPostCallback onAssignMeridianDeviceRoomCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginRemoveMeridianDeviceRoomDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndRemoveMeridianDeviceRoomDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveMeridianDeviceRoomCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginAssignMeridianDeviceTextMenuDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndAssignMeridianDeviceTextMenuDelegate;
        
        private System.Threading.SendOrPostCallback onAssignMeridianDeviceTextMenuCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginRemoveMeridianDeviceRoomTextMenuDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndRemoveMeridianDeviceRoomTextMenuDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveMeridianDeviceRoomTextMenuCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginSetMeridianDeviceNameDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndSetMeridianDeviceNameDelegate;
        
        private System.Threading.SendOrPostCallback onSetMeridianDeviceNameCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginGetGraphicMenuTimestampDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndGetGraphicMenuTimestampDelegate;
        
        private System.Threading.SendOrPostCallback onGetGraphicMenuTimestampCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginSetGraphicMenuGrandAccessUserDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndSetGraphicMenuGrandAccessUserDelegate;
        
        private System.Threading.SendOrPostCallback onSetGraphicMenuGrandAccessUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginMakeGraphicMenuEditDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndMakeGraphicMenuEditDelegate;
        
        private System.Threading.SendOrPostCallback onMakeGraphicMenuEditCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginCommitGraphicMenuChangeDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndCommitGraphicMenuChangeDelegate;
        
        private System.Threading.SendOrPostCallback onCommitGraphicMenuChangeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginGetGraphicMenuGrandAccessUserDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndGetGraphicMenuGrandAccessUserDelegate;
        
        private System.Threading.SendOrPostCallback onGetGraphicMenuGrandAccessUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginStartUpdateGraphicMenuDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndStartUpdateGraphicMenuDelegate;
        
        private System.Threading.SendOrPostCallback onStartUpdateGraphicMenuCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginUpdateGraphicMenuDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndUpdateGraphicMenuDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateGraphicMenuCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginFinalUpdateGraphicMenuDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndFinalUpdateGraphicMenuDelegate;
        
        private System.Threading.SendOrPostCallback onFinalUpdateGraphicMenuCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginSetGraphicMenuNameDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndSetGraphicMenuNameDelegate;
        
        private System.Threading.SendOrPostCallback onSetGraphicMenuNameCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginGetMeridianRoomTimestampDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndGetMeridianRoomTimestampDelegate;
        
        private System.Threading.SendOrPostCallback onGetMeridianRoomTimestampCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginStartUpdateMeridianRoomDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndStartUpdateMeridianRoomDelegate;
        
        private System.Threading.SendOrPostCallback onStartUpdateMeridianRoomCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginUpdateMeridianRoomDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndUpdateMeridianRoomDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateMeridianRoomCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginFinalUpdateMeridianRoomDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndFinalUpdateMeridianRoomDelegate;
        
        private System.Threading.SendOrPostCallback onFinalUpdateMeridianRoomCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginSetMeridianRoomNameDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndSetMeridianRoomNameDelegate;
        
        private System.Threading.SendOrPostCallback onSetMeridianRoomNameCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginGetMeridianMenusDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndGetMeridianMenusDelegate;
        
        private System.Threading.SendOrPostCallback onGetMeridianMenusCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginTranslateMeridianMenusDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndTranslateMeridianMenusDelegate;
        
        private System.Threading.SendOrPostCallback onTranslateMeridianMenusCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginGetAppOwnerMeridianMenusDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndGetAppOwnerMeridianMenusDelegate;
        
        private System.Threading.SendOrPostCallback onGetAppOwnerMeridianMenusCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginGetAccountMeridianMenusDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndGetAccountMeridianMenusDelegate;
        
        private System.Threading.SendOrPostCallback onGetAccountMeridianMenusCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate onBeginGetDeviceDelegate;
        
        private System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate onEndGetDeviceDelegate;
        
        private System.Threading.SendOrPostCallback onGetDeviceCompletedDelegate;
        
        public MeridianMenusClient() {
        }
        
        public MeridianMenusClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MeridianMenusClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MeridianMenusClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MeridianMenusClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteTextMenuCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteMeridianRoomCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteGraphicMenuCompleted;
        
        public event System.EventHandler<DoWorkCompletedEventArgs> DoWorkCompleted;
        
        public event System.EventHandler<RegisterUserCompletedEventArgs> RegisterUserCompleted;
        
        public event System.EventHandler<UserExistCompletedEventArgs> UserExistCompleted;
        
        public event System.EventHandler<LoginCompletedEventArgs> LoginCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> TranslateTextMenuCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> TranslateMenuCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> TranslateGraphicMenuCompleted;
        
        public event System.EventHandler<GetTextMenuTimestampCompletedEventArgs> GetTextMenuTimestampCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetTextMenuGrandAccessUserCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> MakeTextMenuEditCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CommitTextMenuChangeCompleted;
        
        public event System.EventHandler<StartUpdateTextMenuCompletedEventArgs> StartUpdateTextMenuCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateTextMenuCompleted;
        
        public event System.EventHandler<FinalUpdateTextMenuCompletedEventArgs> FinalUpdateTextMenuCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetTextMenuNameCompleted;
        
        public event System.EventHandler<GetDevicesCompletedEventArgs> GetDevicesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AssignMeridianDeviceGraphicMenuCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveMeridianDeviceGraphicMenuCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AssignMeridianDeviceRoomCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveMeridianDeviceRoomCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AssignMeridianDeviceTextMenuCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveMeridianDeviceRoomTextMenuCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetMeridianDeviceNameCompleted;
        
        public event System.EventHandler<GetGraphicMenuTimestampCompletedEventArgs> GetGraphicMenuTimestampCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetGraphicMenuGrandAccessUserCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> MakeGraphicMenuEditCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CommitGraphicMenuChangeCompleted;
        
        public event System.EventHandler<GetGraphicMenuGrandAccessUserCompletedEventArgs> GetGraphicMenuGrandAccessUserCompleted;
        
        public event System.EventHandler<StartUpdateGraphicMenuCompletedEventArgs> StartUpdateGraphicMenuCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateGraphicMenuCompleted;
        
        public event System.EventHandler<FinalUpdateGraphicMenuCompletedEventArgs> FinalUpdateGraphicMenuCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetGraphicMenuNameCompleted;
        
        public event System.EventHandler<GetMeridianRoomTimestampCompletedEventArgs> GetMeridianRoomTimestampCompleted;
        
        public event System.EventHandler<StartUpdateMeridianRoomCompletedEventArgs> StartUpdateMeridianRoomCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateMeridianRoomCompleted;
        
        public event System.EventHandler<FinalUpdateMeridianRoomCompletedEventArgs> FinalUpdateMeridianRoomCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetMeridianRoomNameCompleted;
        
        public event System.EventHandler<GetMeridianMenusCompletedEventArgs> GetMeridianMenusCompleted;
        
        public event System.EventHandler<TranslateMeridianMenusCompletedEventArgs> TranslateMeridianMenusCompleted;
        
        public event System.EventHandler<GetAppOwnerMeridianMenusCompletedEventArgs> GetAppOwnerMeridianMenusCompleted;
        
        public event System.EventHandler<GetAccountMeridianMenusCompletedEventArgs> GetAccountMeridianMenusCompleted;
        
        public event System.EventHandler<GetDeviceCompletedEventArgs> GetDeviceCompleted;
        
        public void DeleteTextMenu(System.Guid textMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID) {
            base.Channel.DeleteTextMenu(textMenuID, accountID, deviceID, applicationID, credentialID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteTextMenu(System.Guid textMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteTextMenu(textMenuID, accountID, deviceID, applicationID, credentialID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteTextMenu(System.IAsyncResult result) {
            base.Channel.EndDeleteTextMenu(result);
        }
        
        private System.IAsyncResult OnBeginDeleteTextMenu(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid textMenuID = ((System.Guid)(inValues[0]));
            string accountID = ((string)(inValues[1]));
            string deviceID = ((string)(inValues[2]));
            string applicationID = ((string)(inValues[3]));
            System.Guid credentialID = ((System.Guid)(inValues[4]));
            return this.BeginDeleteTextMenu(textMenuID, accountID, deviceID, applicationID, credentialID, callback, asyncState);
        }
        
        private object[] OnEndDeleteTextMenu(System.IAsyncResult result) {
            this.EndDeleteTextMenu(result);
            return null;
        }
        
        private void OnDeleteTextMenuCompleted(object state) {
            if ((this.DeleteTextMenuCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteTextMenuCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteTextMenuAsync(System.Guid textMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID) {
            this.DeleteTextMenuAsync(textMenuID, accountID, deviceID, applicationID, credentialID, null);
        }
        
        public void DeleteTextMenuAsync(System.Guid textMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID, object userState) {
            if ((this.onBeginDeleteTextMenuDelegate == null)) {
                this.onBeginDeleteTextMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginDeleteTextMenu);
            }
            if ((this.onEndDeleteTextMenuDelegate == null)) {
                this.onEndDeleteTextMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndDeleteTextMenu);
            }
            if ((this.onDeleteTextMenuCompletedDelegate == null)) {
                this.onDeleteTextMenuCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteTextMenuCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteTextMenuDelegate, new object[] {
                        textMenuID,
                        accountID,
                        deviceID,
                        applicationID,
                        credentialID}, this.onEndDeleteTextMenuDelegate, this.onDeleteTextMenuCompletedDelegate, userState);
        }
        
        public void DeleteMeridianRoom(System.Guid meridianRoomID, string accountID, string deviceID, string applicationID, System.Guid credentialID) {
            base.Channel.DeleteMeridianRoom(meridianRoomID, accountID, deviceID, applicationID, credentialID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteMeridianRoom(System.Guid meridianRoomID, string accountID, string deviceID, string applicationID, System.Guid credentialID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteMeridianRoom(meridianRoomID, accountID, deviceID, applicationID, credentialID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteMeridianRoom(System.IAsyncResult result) {
            base.Channel.EndDeleteMeridianRoom(result);
        }
        
        private System.IAsyncResult OnBeginDeleteMeridianRoom(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid meridianRoomID = ((System.Guid)(inValues[0]));
            string accountID = ((string)(inValues[1]));
            string deviceID = ((string)(inValues[2]));
            string applicationID = ((string)(inValues[3]));
            System.Guid credentialID = ((System.Guid)(inValues[4]));
            return this.BeginDeleteMeridianRoom(meridianRoomID, accountID, deviceID, applicationID, credentialID, callback, asyncState);
        }
        
        private object[] OnEndDeleteMeridianRoom(System.IAsyncResult result) {
            this.EndDeleteMeridianRoom(result);
            return null;
        }
        
        private void OnDeleteMeridianRoomCompleted(object state) {
            if ((this.DeleteMeridianRoomCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteMeridianRoomCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteMeridianRoomAsync(System.Guid meridianRoomID, string accountID, string deviceID, string applicationID, System.Guid credentialID) {
            this.DeleteMeridianRoomAsync(meridianRoomID, accountID, deviceID, applicationID, credentialID, null);
        }
        
        public void DeleteMeridianRoomAsync(System.Guid meridianRoomID, string accountID, string deviceID, string applicationID, System.Guid credentialID, object userState) {
            if ((this.onBeginDeleteMeridianRoomDelegate == null)) {
                this.onBeginDeleteMeridianRoomDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginDeleteMeridianRoom);
            }
            if ((this.onEndDeleteMeridianRoomDelegate == null)) {
                this.onEndDeleteMeridianRoomDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndDeleteMeridianRoom);
            }
            if ((this.onDeleteMeridianRoomCompletedDelegate == null)) {
                this.onDeleteMeridianRoomCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteMeridianRoomCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteMeridianRoomDelegate, new object[] {
                        meridianRoomID,
                        accountID,
                        deviceID,
                        applicationID,
                        credentialID}, this.onEndDeleteMeridianRoomDelegate, this.onDeleteMeridianRoomCompletedDelegate, userState);
        }
        
        public void DeleteGraphicMenu(System.Guid graphicMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID) {
            base.Channel.DeleteGraphicMenu(graphicMenuID, accountID, deviceID, applicationID, credentialID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteGraphicMenu(System.Guid graphicMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteGraphicMenu(graphicMenuID, accountID, deviceID, applicationID, credentialID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteGraphicMenu(System.IAsyncResult result) {
            base.Channel.EndDeleteGraphicMenu(result);
        }
        
        private System.IAsyncResult OnBeginDeleteGraphicMenu(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid graphicMenuID = ((System.Guid)(inValues[0]));
            string accountID = ((string)(inValues[1]));
            string deviceID = ((string)(inValues[2]));
            string applicationID = ((string)(inValues[3]));
            System.Guid credentialID = ((System.Guid)(inValues[4]));
            return this.BeginDeleteGraphicMenu(graphicMenuID, accountID, deviceID, applicationID, credentialID, callback, asyncState);
        }
        
        private object[] OnEndDeleteGraphicMenu(System.IAsyncResult result) {
            this.EndDeleteGraphicMenu(result);
            return null;
        }
        
        private void OnDeleteGraphicMenuCompleted(object state) {
            if ((this.DeleteGraphicMenuCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteGraphicMenuCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteGraphicMenuAsync(System.Guid graphicMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID) {
            this.DeleteGraphicMenuAsync(graphicMenuID, accountID, deviceID, applicationID, credentialID, null);
        }
        
        public void DeleteGraphicMenuAsync(System.Guid graphicMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID, object userState) {
            if ((this.onBeginDeleteGraphicMenuDelegate == null)) {
                this.onBeginDeleteGraphicMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginDeleteGraphicMenu);
            }
            if ((this.onEndDeleteGraphicMenuDelegate == null)) {
                this.onEndDeleteGraphicMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndDeleteGraphicMenu);
            }
            if ((this.onDeleteGraphicMenuCompletedDelegate == null)) {
                this.onDeleteGraphicMenuCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteGraphicMenuCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteGraphicMenuDelegate, new object[] {
                        graphicMenuID,
                        accountID,
                        deviceID,
                        applicationID,
                        credentialID}, this.onEndDeleteGraphicMenuDelegate, this.onDeleteGraphicMenuCompletedDelegate, userState);
        }
        
        public string DoWork() {
            return base.Channel.DoWork();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDoWork(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDoWork(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndDoWork(System.IAsyncResult result) {
            return base.Channel.EndDoWork(result);
        }
        
        private System.IAsyncResult OnBeginDoWork(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginDoWork(callback, asyncState);
        }
        
        private object[] OnEndDoWork(System.IAsyncResult result) {
            string retVal = this.EndDoWork(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDoWorkCompleted(object state) {
            if ((this.DoWorkCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.DoWorkCompleted(this, new DoWorkCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DoWorkAsync() {
            this.DoWorkAsync(null);
        }
        
        public void DoWorkAsync(object userState) {
            if ((this.onBeginDoWorkDelegate == null)) {
                this.onBeginDoWorkDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginDoWork);
            }
            if ((this.onEndDoWorkDelegate == null)) {
                this.onEndDoWorkDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndDoWork);
            }
            if ((this.onDoWorkCompletedDelegate == null)) {
                this.onDoWorkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDoWorkCompleted);
            }
            base.InvokeAsync(this.onBeginDoWorkDelegate, null, this.onEndDoWorkDelegate, this.onDoWorkCompletedDelegate, userState);
        }
        
        public System.Guid RegisterUser(string ownerEmail, string password, string organization, string vat, string address) {
            return base.Channel.RegisterUser(ownerEmail, password, organization, vat, address);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegisterUser(string ownerEmail, string password, string organization, string vat, string address, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterUser(ownerEmail, password, organization, vat, address, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Guid EndRegisterUser(System.IAsyncResult result) {
            return base.Channel.EndRegisterUser(result);
        }
        
        private System.IAsyncResult OnBeginRegisterUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ownerEmail = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string organization = ((string)(inValues[2]));
            string vat = ((string)(inValues[3]));
            string address = ((string)(inValues[4]));
            return this.BeginRegisterUser(ownerEmail, password, organization, vat, address, callback, asyncState);
        }
        
        private object[] OnEndRegisterUser(System.IAsyncResult result) {
            System.Guid retVal = this.EndRegisterUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegisterUserCompleted(object state) {
            if ((this.RegisterUserCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.RegisterUserCompleted(this, new RegisterUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegisterUserAsync(string ownerEmail, string password, string organization, string vat, string address) {
            this.RegisterUserAsync(ownerEmail, password, organization, vat, address, null);
        }
        
        public void RegisterUserAsync(string ownerEmail, string password, string organization, string vat, string address, object userState) {
            if ((this.onBeginRegisterUserDelegate == null)) {
                this.onBeginRegisterUserDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginRegisterUser);
            }
            if ((this.onEndRegisterUserDelegate == null)) {
                this.onEndRegisterUserDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndRegisterUser);
            }
            if ((this.onRegisterUserCompletedDelegate == null)) {
                this.onRegisterUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterUserCompleted);
            }
            base.InvokeAsync(this.onBeginRegisterUserDelegate, new object[] {
                        ownerEmail,
                        password,
                        organization,
                        vat,
                        address}, this.onEndRegisterUserDelegate, this.onRegisterUserCompletedDelegate, userState);
        }
        
        public bool UserExist(string ownerEmail) {
            return base.Channel.UserExist(ownerEmail);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUserExist(string ownerEmail, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUserExist(ownerEmail, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUserExist(System.IAsyncResult result) {
            return base.Channel.EndUserExist(result);
        }
        
        private System.IAsyncResult OnBeginUserExist(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ownerEmail = ((string)(inValues[0]));
            return this.BeginUserExist(ownerEmail, callback, asyncState);
        }
        
        private object[] OnEndUserExist(System.IAsyncResult result) {
            bool retVal = this.EndUserExist(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUserExistCompleted(object state) {
            if ((this.UserExistCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.UserExistCompleted(this, new UserExistCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UserExistAsync(string ownerEmail) {
            this.UserExistAsync(ownerEmail, null);
        }
        
        public void UserExistAsync(string ownerEmail, object userState) {
            if ((this.onBeginUserExistDelegate == null)) {
                this.onBeginUserExistDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginUserExist);
            }
            if ((this.onEndUserExistDelegate == null)) {
                this.onEndUserExistDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndUserExist);
            }
            if ((this.onUserExistCompletedDelegate == null)) {
                this.onUserExistCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUserExistCompleted);
            }
            base.InvokeAsync(this.onBeginUserExistDelegate, new object[] {
                        ownerEmail}, this.onEndUserExistDelegate, this.onUserExistCompletedDelegate, userState);
        }
        
        public System.Guid Login(string userName, string password) {
            return base.Channel.Login(userName, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogin(string userName, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogin(userName, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Guid EndLogin(System.IAsyncResult result) {
            return base.Channel.EndLogin(result);
        }
        
        private System.IAsyncResult OnBeginLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginLogin(userName, password, callback, asyncState);
        }
        
        private object[] OnEndLogin(System.IAsyncResult result) {
            System.Guid retVal = this.EndLogin(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoginCompleted(object state) {
            if ((this.LoginCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.LoginCompleted(this, new LoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LoginAsync(string userName, string password) {
            this.LoginAsync(userName, password, null);
        }
        
        public void LoginAsync(string userName, string password, object userState) {
            if ((this.onBeginLoginDelegate == null)) {
                this.onBeginLoginDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginLogin);
            }
            if ((this.onEndLoginDelegate == null)) {
                this.onEndLoginDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndLogin);
            }
            if ((this.onLoginCompletedDelegate == null)) {
                this.onLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginCompleted);
            }
            base.InvokeAsync(this.onBeginLoginDelegate, new object[] {
                        userName,
                        password}, this.onEndLoginDelegate, this.onLoginCompletedDelegate, userState);
        }
        
        public void TranslateTextMenu(System.Guid textMenuID, string from, string to) {
            base.Channel.TranslateTextMenu(textMenuID, from, to);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTranslateTextMenu(System.Guid textMenuID, string from, string to, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTranslateTextMenu(textMenuID, from, to, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndTranslateTextMenu(System.IAsyncResult result) {
            base.Channel.EndTranslateTextMenu(result);
        }
        
        private System.IAsyncResult OnBeginTranslateTextMenu(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid textMenuID = ((System.Guid)(inValues[0]));
            string from = ((string)(inValues[1]));
            string to = ((string)(inValues[2]));
            return this.BeginTranslateTextMenu(textMenuID, from, to, callback, asyncState);
        }
        
        private object[] OnEndTranslateTextMenu(System.IAsyncResult result) {
            this.EndTranslateTextMenu(result);
            return null;
        }
        
        private void OnTranslateTextMenuCompleted(object state) {
            if ((this.TranslateTextMenuCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.TranslateTextMenuCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void TranslateTextMenuAsync(System.Guid textMenuID, string from, string to) {
            this.TranslateTextMenuAsync(textMenuID, from, to, null);
        }
        
        public void TranslateTextMenuAsync(System.Guid textMenuID, string from, string to, object userState) {
            if ((this.onBeginTranslateTextMenuDelegate == null)) {
                this.onBeginTranslateTextMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginTranslateTextMenu);
            }
            if ((this.onEndTranslateTextMenuDelegate == null)) {
                this.onEndTranslateTextMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndTranslateTextMenu);
            }
            if ((this.onTranslateTextMenuCompletedDelegate == null)) {
                this.onTranslateTextMenuCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTranslateTextMenuCompleted);
            }
            base.InvokeAsync(this.onBeginTranslateTextMenuDelegate, new object[] {
                        textMenuID,
                        from,
                        to}, this.onEndTranslateTextMenuDelegate, this.onTranslateTextMenuCompletedDelegate, userState);
        }
        
        public void TranslateMenu(System.Guid menuID, string fromlang, string tolang) {
            base.Channel.TranslateMenu(menuID, fromlang, tolang);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTranslateMenu(System.Guid menuID, string fromlang, string tolang, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTranslateMenu(menuID, fromlang, tolang, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndTranslateMenu(System.IAsyncResult result) {
            base.Channel.EndTranslateMenu(result);
        }
        
        private System.IAsyncResult OnBeginTranslateMenu(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid menuID = ((System.Guid)(inValues[0]));
            string fromlang = ((string)(inValues[1]));
            string tolang = ((string)(inValues[2]));
            return this.BeginTranslateMenu(menuID, fromlang, tolang, callback, asyncState);
        }
        
        private object[] OnEndTranslateMenu(System.IAsyncResult result) {
            this.EndTranslateMenu(result);
            return null;
        }
        
        private void OnTranslateMenuCompleted(object state) {
            if ((this.TranslateMenuCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.TranslateMenuCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void TranslateMenuAsync(System.Guid menuID, string fromlang, string tolang) {
            this.TranslateMenuAsync(menuID, fromlang, tolang, null);
        }
        
        public void TranslateMenuAsync(System.Guid menuID, string fromlang, string tolang, object userState) {
            if ((this.onBeginTranslateMenuDelegate == null)) {
                this.onBeginTranslateMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginTranslateMenu);
            }
            if ((this.onEndTranslateMenuDelegate == null)) {
                this.onEndTranslateMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndTranslateMenu);
            }
            if ((this.onTranslateMenuCompletedDelegate == null)) {
                this.onTranslateMenuCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTranslateMenuCompleted);
            }
            base.InvokeAsync(this.onBeginTranslateMenuDelegate, new object[] {
                        menuID,
                        fromlang,
                        tolang}, this.onEndTranslateMenuDelegate, this.onTranslateMenuCompletedDelegate, userState);
        }
        
        public void TranslateGraphicMenu(System.Guid graphicMenuID, string from, string to) {
            base.Channel.TranslateGraphicMenu(graphicMenuID, from, to);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTranslateGraphicMenu(System.Guid graphicMenuID, string from, string to, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTranslateGraphicMenu(graphicMenuID, from, to, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndTranslateGraphicMenu(System.IAsyncResult result) {
            base.Channel.EndTranslateGraphicMenu(result);
        }
        
        private System.IAsyncResult OnBeginTranslateGraphicMenu(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid graphicMenuID = ((System.Guid)(inValues[0]));
            string from = ((string)(inValues[1]));
            string to = ((string)(inValues[2]));
            return this.BeginTranslateGraphicMenu(graphicMenuID, from, to, callback, asyncState);
        }
        
        private object[] OnEndTranslateGraphicMenu(System.IAsyncResult result) {
            this.EndTranslateGraphicMenu(result);
            return null;
        }
        
        private void OnTranslateGraphicMenuCompleted(object state) {
            if ((this.TranslateGraphicMenuCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.TranslateGraphicMenuCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void TranslateGraphicMenuAsync(System.Guid graphicMenuID, string from, string to) {
            this.TranslateGraphicMenuAsync(graphicMenuID, from, to, null);
        }
        
        public void TranslateGraphicMenuAsync(System.Guid graphicMenuID, string from, string to, object userState) {
            if ((this.onBeginTranslateGraphicMenuDelegate == null)) {
                this.onBeginTranslateGraphicMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginTranslateGraphicMenu);
            }
            if ((this.onEndTranslateGraphicMenuDelegate == null)) {
                this.onEndTranslateGraphicMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndTranslateGraphicMenu);
            }
            if ((this.onTranslateGraphicMenuCompletedDelegate == null)) {
                this.onTranslateGraphicMenuCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTranslateGraphicMenuCompleted);
            }
            base.InvokeAsync(this.onBeginTranslateGraphicMenuDelegate, new object[] {
                        graphicMenuID,
                        from,
                        to}, this.onEndTranslateGraphicMenuDelegate, this.onTranslateGraphicMenuCompletedDelegate, userState);
        }
        
        public System.DateTime GetTextMenuTimestamp(System.Guid textMenuID) {
            return base.Channel.GetTextMenuTimestamp(textMenuID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTextMenuTimestamp(System.Guid textMenuID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTextMenuTimestamp(textMenuID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime EndGetTextMenuTimestamp(System.IAsyncResult result) {
            return base.Channel.EndGetTextMenuTimestamp(result);
        }
        
        private System.IAsyncResult OnBeginGetTextMenuTimestamp(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid textMenuID = ((System.Guid)(inValues[0]));
            return this.BeginGetTextMenuTimestamp(textMenuID, callback, asyncState);
        }
        
        private object[] OnEndGetTextMenuTimestamp(System.IAsyncResult result) {
            System.DateTime retVal = this.EndGetTextMenuTimestamp(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTextMenuTimestampCompleted(object state) {
            if ((this.GetTextMenuTimestampCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTextMenuTimestampCompleted(this, new GetTextMenuTimestampCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTextMenuTimestampAsync(System.Guid textMenuID) {
            this.GetTextMenuTimestampAsync(textMenuID, null);
        }
        
        public void GetTextMenuTimestampAsync(System.Guid textMenuID, object userState) {
            if ((this.onBeginGetTextMenuTimestampDelegate == null)) {
                this.onBeginGetTextMenuTimestampDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginGetTextMenuTimestamp);
            }
            if ((this.onEndGetTextMenuTimestampDelegate == null)) {
                this.onEndGetTextMenuTimestampDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndGetTextMenuTimestamp);
            }
            if ((this.onGetTextMenuTimestampCompletedDelegate == null)) {
                this.onGetTextMenuTimestampCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTextMenuTimestampCompleted);
            }
            base.InvokeAsync(this.onBeginGetTextMenuTimestampDelegate, new object[] {
                        textMenuID}, this.onEndGetTextMenuTimestampDelegate, this.onGetTextMenuTimestampCompletedDelegate, userState);
        }
        
        public void SetTextMenuGrandAccessUser(System.Guid graphicMenuID, string userID) {
            base.Channel.SetTextMenuGrandAccessUser(graphicMenuID, userID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetTextMenuGrandAccessUser(System.Guid graphicMenuID, string userID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetTextMenuGrandAccessUser(graphicMenuID, userID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetTextMenuGrandAccessUser(System.IAsyncResult result) {
            base.Channel.EndSetTextMenuGrandAccessUser(result);
        }
        
        private System.IAsyncResult OnBeginSetTextMenuGrandAccessUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid graphicMenuID = ((System.Guid)(inValues[0]));
            string userID = ((string)(inValues[1]));
            return this.BeginSetTextMenuGrandAccessUser(graphicMenuID, userID, callback, asyncState);
        }
        
        private object[] OnEndSetTextMenuGrandAccessUser(System.IAsyncResult result) {
            this.EndSetTextMenuGrandAccessUser(result);
            return null;
        }
        
        private void OnSetTextMenuGrandAccessUserCompleted(object state) {
            if ((this.SetTextMenuGrandAccessUserCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.SetTextMenuGrandAccessUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetTextMenuGrandAccessUserAsync(System.Guid graphicMenuID, string userID) {
            this.SetTextMenuGrandAccessUserAsync(graphicMenuID, userID, null);
        }
        
        public void SetTextMenuGrandAccessUserAsync(System.Guid graphicMenuID, string userID, object userState) {
            if ((this.onBeginSetTextMenuGrandAccessUserDelegate == null)) {
                this.onBeginSetTextMenuGrandAccessUserDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginSetTextMenuGrandAccessUser);
            }
            if ((this.onEndSetTextMenuGrandAccessUserDelegate == null)) {
                this.onEndSetTextMenuGrandAccessUserDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndSetTextMenuGrandAccessUser);
            }
            if ((this.onSetTextMenuGrandAccessUserCompletedDelegate == null)) {
                this.onSetTextMenuGrandAccessUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetTextMenuGrandAccessUserCompleted);
            }
            base.InvokeAsync(this.onBeginSetTextMenuGrandAccessUserDelegate, new object[] {
                        graphicMenuID,
                        userID}, this.onEndSetTextMenuGrandAccessUserDelegate, this.onSetTextMenuGrandAccessUserCompletedDelegate, userState);
        }
        
        public void MakeTextMenuEdit(System.Guid textMenuID) {
            base.Channel.MakeTextMenuEdit(textMenuID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMakeTextMenuEdit(System.Guid textMenuID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMakeTextMenuEdit(textMenuID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndMakeTextMenuEdit(System.IAsyncResult result) {
            base.Channel.EndMakeTextMenuEdit(result);
        }
        
        private System.IAsyncResult OnBeginMakeTextMenuEdit(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid textMenuID = ((System.Guid)(inValues[0]));
            return this.BeginMakeTextMenuEdit(textMenuID, callback, asyncState);
        }
        
        private object[] OnEndMakeTextMenuEdit(System.IAsyncResult result) {
            this.EndMakeTextMenuEdit(result);
            return null;
        }
        
        private void OnMakeTextMenuEditCompleted(object state) {
            if ((this.MakeTextMenuEditCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.MakeTextMenuEditCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void MakeTextMenuEditAsync(System.Guid textMenuID) {
            this.MakeTextMenuEditAsync(textMenuID, null);
        }
        
        public void MakeTextMenuEditAsync(System.Guid textMenuID, object userState) {
            if ((this.onBeginMakeTextMenuEditDelegate == null)) {
                this.onBeginMakeTextMenuEditDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginMakeTextMenuEdit);
            }
            if ((this.onEndMakeTextMenuEditDelegate == null)) {
                this.onEndMakeTextMenuEditDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndMakeTextMenuEdit);
            }
            if ((this.onMakeTextMenuEditCompletedDelegate == null)) {
                this.onMakeTextMenuEditCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMakeTextMenuEditCompleted);
            }
            base.InvokeAsync(this.onBeginMakeTextMenuEditDelegate, new object[] {
                        textMenuID}, this.onEndMakeTextMenuEditDelegate, this.onMakeTextMenuEditCompletedDelegate, userState);
        }
        
        public void CommitTextMenuChange(System.Guid textMenuID) {
            base.Channel.CommitTextMenuChange(textMenuID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCommitTextMenuChange(System.Guid textMenuID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCommitTextMenuChange(textMenuID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCommitTextMenuChange(System.IAsyncResult result) {
            base.Channel.EndCommitTextMenuChange(result);
        }
        
        private System.IAsyncResult OnBeginCommitTextMenuChange(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid textMenuID = ((System.Guid)(inValues[0]));
            return this.BeginCommitTextMenuChange(textMenuID, callback, asyncState);
        }
        
        private object[] OnEndCommitTextMenuChange(System.IAsyncResult result) {
            this.EndCommitTextMenuChange(result);
            return null;
        }
        
        private void OnCommitTextMenuChangeCompleted(object state) {
            if ((this.CommitTextMenuChangeCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.CommitTextMenuChangeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CommitTextMenuChangeAsync(System.Guid textMenuID) {
            this.CommitTextMenuChangeAsync(textMenuID, null);
        }
        
        public void CommitTextMenuChangeAsync(System.Guid textMenuID, object userState) {
            if ((this.onBeginCommitTextMenuChangeDelegate == null)) {
                this.onBeginCommitTextMenuChangeDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginCommitTextMenuChange);
            }
            if ((this.onEndCommitTextMenuChangeDelegate == null)) {
                this.onEndCommitTextMenuChangeDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndCommitTextMenuChange);
            }
            if ((this.onCommitTextMenuChangeCompletedDelegate == null)) {
                this.onCommitTextMenuChangeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCommitTextMenuChangeCompleted);
            }
            base.InvokeAsync(this.onBeginCommitTextMenuChangeDelegate, new object[] {
                        textMenuID}, this.onEndCommitTextMenuChangeDelegate, this.onCommitTextMenuChangeCompletedDelegate, userState);
        }
        
        public string StartUpdateTextMenu(System.Guid textMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList) {
            return base.Channel.StartUpdateTextMenu(textMenuID, accountID, deviceID, applicationID, credentialID, priceList);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStartUpdateTextMenu(System.Guid textMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartUpdateTextMenu(textMenuID, accountID, deviceID, applicationID, credentialID, priceList, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndStartUpdateTextMenu(System.IAsyncResult result) {
            return base.Channel.EndStartUpdateTextMenu(result);
        }
        
        private System.IAsyncResult OnBeginStartUpdateTextMenu(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid textMenuID = ((System.Guid)(inValues[0]));
            string accountID = ((string)(inValues[1]));
            string deviceID = ((string)(inValues[2]));
            string applicationID = ((string)(inValues[3]));
            System.Guid credentialID = ((System.Guid)(inValues[4]));
            byte[] priceList = ((byte[])(inValues[5]));
            return this.BeginStartUpdateTextMenu(textMenuID, accountID, deviceID, applicationID, credentialID, priceList, callback, asyncState);
        }
        
        private object[] OnEndStartUpdateTextMenu(System.IAsyncResult result) {
            string retVal = this.EndStartUpdateTextMenu(result);
            return new object[] {
                    retVal};
        }
        
        private void OnStartUpdateTextMenuCompleted(object state) {
            if ((this.StartUpdateTextMenuCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.StartUpdateTextMenuCompleted(this, new StartUpdateTextMenuCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void StartUpdateTextMenuAsync(System.Guid textMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList) {
            this.StartUpdateTextMenuAsync(textMenuID, accountID, deviceID, applicationID, credentialID, priceList, null);
        }
        
        public void StartUpdateTextMenuAsync(System.Guid textMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList, object userState) {
            if ((this.onBeginStartUpdateTextMenuDelegate == null)) {
                this.onBeginStartUpdateTextMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginStartUpdateTextMenu);
            }
            if ((this.onEndStartUpdateTextMenuDelegate == null)) {
                this.onEndStartUpdateTextMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndStartUpdateTextMenu);
            }
            if ((this.onStartUpdateTextMenuCompletedDelegate == null)) {
                this.onStartUpdateTextMenuCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartUpdateTextMenuCompleted);
            }
            base.InvokeAsync(this.onBeginStartUpdateTextMenuDelegate, new object[] {
                        textMenuID,
                        accountID,
                        deviceID,
                        applicationID,
                        credentialID,
                        priceList}, this.onEndStartUpdateTextMenuDelegate, this.onStartUpdateTextMenuCompletedDelegate, userState);
        }
        
        public void UpdateTextMenu(System.Guid textMenuID, byte[] priceList) {
            base.Channel.UpdateTextMenu(textMenuID, priceList);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateTextMenu(System.Guid textMenuID, byte[] priceList, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateTextMenu(textMenuID, priceList, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateTextMenu(System.IAsyncResult result) {
            base.Channel.EndUpdateTextMenu(result);
        }
        
        private System.IAsyncResult OnBeginUpdateTextMenu(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid textMenuID = ((System.Guid)(inValues[0]));
            byte[] priceList = ((byte[])(inValues[1]));
            return this.BeginUpdateTextMenu(textMenuID, priceList, callback, asyncState);
        }
        
        private object[] OnEndUpdateTextMenu(System.IAsyncResult result) {
            this.EndUpdateTextMenu(result);
            return null;
        }
        
        private void OnUpdateTextMenuCompleted(object state) {
            if ((this.UpdateTextMenuCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateTextMenuCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateTextMenuAsync(System.Guid textMenuID, byte[] priceList) {
            this.UpdateTextMenuAsync(textMenuID, priceList, null);
        }
        
        public void UpdateTextMenuAsync(System.Guid textMenuID, byte[] priceList, object userState) {
            if ((this.onBeginUpdateTextMenuDelegate == null)) {
                this.onBeginUpdateTextMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginUpdateTextMenu);
            }
            if ((this.onEndUpdateTextMenuDelegate == null)) {
                this.onEndUpdateTextMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndUpdateTextMenu);
            }
            if ((this.onUpdateTextMenuCompletedDelegate == null)) {
                this.onUpdateTextMenuCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateTextMenuCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateTextMenuDelegate, new object[] {
                        textMenuID,
                        priceList}, this.onEndUpdateTextMenuDelegate, this.onUpdateTextMenuCompletedDelegate, userState);
        }
        
        public string FinalUpdateTextMenu(System.Guid textMenuID, string menuName, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList, System.DateTime timestamp) {
            return base.Channel.FinalUpdateTextMenu(textMenuID, menuName, accountID, deviceID, applicationID, credentialID, priceList, timestamp);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFinalUpdateTextMenu(System.Guid textMenuID, string menuName, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList, System.DateTime timestamp, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFinalUpdateTextMenu(textMenuID, menuName, accountID, deviceID, applicationID, credentialID, priceList, timestamp, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndFinalUpdateTextMenu(System.IAsyncResult result) {
            return base.Channel.EndFinalUpdateTextMenu(result);
        }
        
        private System.IAsyncResult OnBeginFinalUpdateTextMenu(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid textMenuID = ((System.Guid)(inValues[0]));
            string menuName = ((string)(inValues[1]));
            string accountID = ((string)(inValues[2]));
            string deviceID = ((string)(inValues[3]));
            string applicationID = ((string)(inValues[4]));
            System.Guid credentialID = ((System.Guid)(inValues[5]));
            byte[] priceList = ((byte[])(inValues[6]));
            System.DateTime timestamp = ((System.DateTime)(inValues[7]));
            return this.BeginFinalUpdateTextMenu(textMenuID, menuName, accountID, deviceID, applicationID, credentialID, priceList, timestamp, callback, asyncState);
        }
        
        private object[] OnEndFinalUpdateTextMenu(System.IAsyncResult result) {
            string retVal = this.EndFinalUpdateTextMenu(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFinalUpdateTextMenuCompleted(object state) {
            if ((this.FinalUpdateTextMenuCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.FinalUpdateTextMenuCompleted(this, new FinalUpdateTextMenuCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FinalUpdateTextMenuAsync(System.Guid textMenuID, string menuName, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList, System.DateTime timestamp) {
            this.FinalUpdateTextMenuAsync(textMenuID, menuName, accountID, deviceID, applicationID, credentialID, priceList, timestamp, null);
        }
        
        public void FinalUpdateTextMenuAsync(System.Guid textMenuID, string menuName, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList, System.DateTime timestamp, object userState) {
            if ((this.onBeginFinalUpdateTextMenuDelegate == null)) {
                this.onBeginFinalUpdateTextMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginFinalUpdateTextMenu);
            }
            if ((this.onEndFinalUpdateTextMenuDelegate == null)) {
                this.onEndFinalUpdateTextMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndFinalUpdateTextMenu);
            }
            if ((this.onFinalUpdateTextMenuCompletedDelegate == null)) {
                this.onFinalUpdateTextMenuCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFinalUpdateTextMenuCompleted);
            }
            base.InvokeAsync(this.onBeginFinalUpdateTextMenuDelegate, new object[] {
                        textMenuID,
                        menuName,
                        accountID,
                        deviceID,
                        applicationID,
                        credentialID,
                        priceList,
                        timestamp}, this.onEndFinalUpdateTextMenuDelegate, this.onFinalUpdateTextMenuCompletedDelegate, userState);
        }
        
        public void SetTextMenuName(System.Guid textMenuID, string menuName) {
            base.Channel.SetTextMenuName(textMenuID, menuName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetTextMenuName(System.Guid textMenuID, string menuName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetTextMenuName(textMenuID, menuName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetTextMenuName(System.IAsyncResult result) {
            base.Channel.EndSetTextMenuName(result);
        }
        
        private System.IAsyncResult OnBeginSetTextMenuName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid textMenuID = ((System.Guid)(inValues[0]));
            string menuName = ((string)(inValues[1]));
            return this.BeginSetTextMenuName(textMenuID, menuName, callback, asyncState);
        }
        
        private object[] OnEndSetTextMenuName(System.IAsyncResult result) {
            this.EndSetTextMenuName(result);
            return null;
        }
        
        private void OnSetTextMenuNameCompleted(object state) {
            if ((this.SetTextMenuNameCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.SetTextMenuNameCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetTextMenuNameAsync(System.Guid textMenuID, string menuName) {
            this.SetTextMenuNameAsync(textMenuID, menuName, null);
        }
        
        public void SetTextMenuNameAsync(System.Guid textMenuID, string menuName, object userState) {
            if ((this.onBeginSetTextMenuNameDelegate == null)) {
                this.onBeginSetTextMenuNameDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginSetTextMenuName);
            }
            if ((this.onEndSetTextMenuNameDelegate == null)) {
                this.onEndSetTextMenuNameDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndSetTextMenuName);
            }
            if ((this.onSetTextMenuNameCompletedDelegate == null)) {
                this.onSetTextMenuNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetTextMenuNameCompleted);
            }
            base.InvokeAsync(this.onBeginSetTextMenuNameDelegate, new object[] {
                        textMenuID,
                        menuName}, this.onEndSetTextMenuNameDelegate, this.onSetTextMenuNameCompletedDelegate, userState);
        }
        
        public MeridianDeviceData[] GetDevices(string accountID, string password, string deviceID, string applicationID) {
            return base.Channel.GetDevices(accountID, password, deviceID, applicationID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDevices(string accountID, string password, string deviceID, string applicationID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDevices(accountID, password, deviceID, applicationID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MeridianDeviceData[] EndGetDevices(System.IAsyncResult result) {
            return base.Channel.EndGetDevices(result);
        }
        
        private System.IAsyncResult OnBeginGetDevices(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string accountID = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string deviceID = ((string)(inValues[2]));
            string applicationID = ((string)(inValues[3]));
            return this.BeginGetDevices(accountID, password, deviceID, applicationID, callback, asyncState);
        }
        
        private object[] OnEndGetDevices(System.IAsyncResult result) {
            MeridianDeviceData[] retVal = this.EndGetDevices(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDevicesCompleted(object state) {
            if ((this.GetDevicesCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDevicesCompleted(this, new GetDevicesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDevicesAsync(string accountID, string password, string deviceID, string applicationID) {
            this.GetDevicesAsync(accountID, password, deviceID, applicationID, null);
        }
        
        public void GetDevicesAsync(string accountID, string password, string deviceID, string applicationID, object userState) {
            if ((this.onBeginGetDevicesDelegate == null)) {
                this.onBeginGetDevicesDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginGetDevices);
            }
            if ((this.onEndGetDevicesDelegate == null)) {
                this.onEndGetDevicesDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndGetDevices);
            }
            if ((this.onGetDevicesCompletedDelegate == null)) {
                this.onGetDevicesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDevicesCompleted);
            }
            base.InvokeAsync(this.onBeginGetDevicesDelegate, new object[] {
                        accountID,
                        password,
                        deviceID,
                        applicationID}, this.onEndGetDevicesDelegate, this.onGetDevicesCompletedDelegate, userState);
        }
        
        public void AssignMeridianDeviceGraphicMenu(string deviceID, string applicationID, string deviceMenu, System.Guid graphicMenuID) {
            base.Channel.AssignMeridianDeviceGraphicMenu(deviceID, applicationID, deviceMenu, graphicMenuID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAssignMeridianDeviceGraphicMenu(string deviceID, string applicationID, string deviceMenu, System.Guid graphicMenuID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAssignMeridianDeviceGraphicMenu(deviceID, applicationID, deviceMenu, graphicMenuID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAssignMeridianDeviceGraphicMenu(System.IAsyncResult result) {
            base.Channel.EndAssignMeridianDeviceGraphicMenu(result);
        }
        
        private System.IAsyncResult OnBeginAssignMeridianDeviceGraphicMenu(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string deviceID = ((string)(inValues[0]));
            string applicationID = ((string)(inValues[1]));
            string deviceMenu = ((string)(inValues[2]));
            System.Guid graphicMenuID = ((System.Guid)(inValues[3]));
            return this.BeginAssignMeridianDeviceGraphicMenu(deviceID, applicationID, deviceMenu, graphicMenuID, callback, asyncState);
        }
        
        private object[] OnEndAssignMeridianDeviceGraphicMenu(System.IAsyncResult result) {
            this.EndAssignMeridianDeviceGraphicMenu(result);
            return null;
        }
        
        private void OnAssignMeridianDeviceGraphicMenuCompleted(object state) {
            if ((this.AssignMeridianDeviceGraphicMenuCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.AssignMeridianDeviceGraphicMenuCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AssignMeridianDeviceGraphicMenuAsync(string deviceID, string applicationID, string deviceMenu, System.Guid graphicMenuID) {
            this.AssignMeridianDeviceGraphicMenuAsync(deviceID, applicationID, deviceMenu, graphicMenuID, null);
        }
        
        public void AssignMeridianDeviceGraphicMenuAsync(string deviceID, string applicationID, string deviceMenu, System.Guid graphicMenuID, object userState) {
            if ((this.onBeginAssignMeridianDeviceGraphicMenuDelegate == null)) {
                this.onBeginAssignMeridianDeviceGraphicMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginAssignMeridianDeviceGraphicMenu);
            }
            if ((this.onEndAssignMeridianDeviceGraphicMenuDelegate == null)) {
                this.onEndAssignMeridianDeviceGraphicMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndAssignMeridianDeviceGraphicMenu);
            }
            if ((this.onAssignMeridianDeviceGraphicMenuCompletedDelegate == null)) {
                this.onAssignMeridianDeviceGraphicMenuCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAssignMeridianDeviceGraphicMenuCompleted);
            }
            base.InvokeAsync(this.onBeginAssignMeridianDeviceGraphicMenuDelegate, new object[] {
                        deviceID,
                        applicationID,
                        deviceMenu,
                        graphicMenuID}, this.onEndAssignMeridianDeviceGraphicMenuDelegate, this.onAssignMeridianDeviceGraphicMenuCompletedDelegate, userState);
        }
        
        public void RemoveMeridianDeviceGraphicMenu(string deviceID, string applicationID, string deviceMenu, System.Guid graphicMenuID) {
            base.Channel.RemoveMeridianDeviceGraphicMenu(deviceID, applicationID, deviceMenu, graphicMenuID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveMeridianDeviceGraphicMenu(string deviceID, string applicationID, string deviceMenu, System.Guid graphicMenuID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveMeridianDeviceGraphicMenu(deviceID, applicationID, deviceMenu, graphicMenuID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRemoveMeridianDeviceGraphicMenu(System.IAsyncResult result) {
            base.Channel.EndRemoveMeridianDeviceGraphicMenu(result);
        }
        
        private System.IAsyncResult OnBeginRemoveMeridianDeviceGraphicMenu(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string deviceID = ((string)(inValues[0]));
            string applicationID = ((string)(inValues[1]));
            string deviceMenu = ((string)(inValues[2]));
            System.Guid graphicMenuID = ((System.Guid)(inValues[3]));
            return this.BeginRemoveMeridianDeviceGraphicMenu(deviceID, applicationID, deviceMenu, graphicMenuID, callback, asyncState);
        }
        
        private object[] OnEndRemoveMeridianDeviceGraphicMenu(System.IAsyncResult result) {
            this.EndRemoveMeridianDeviceGraphicMenu(result);
            return null;
        }
        
        private void OnRemoveMeridianDeviceGraphicMenuCompleted(object state) {
            if ((this.RemoveMeridianDeviceGraphicMenuCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveMeridianDeviceGraphicMenuCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveMeridianDeviceGraphicMenuAsync(string deviceID, string applicationID, string deviceMenu, System.Guid graphicMenuID) {
            this.RemoveMeridianDeviceGraphicMenuAsync(deviceID, applicationID, deviceMenu, graphicMenuID, null);
        }
        
        public void RemoveMeridianDeviceGraphicMenuAsync(string deviceID, string applicationID, string deviceMenu, System.Guid graphicMenuID, object userState) {
            if ((this.onBeginRemoveMeridianDeviceGraphicMenuDelegate == null)) {
                this.onBeginRemoveMeridianDeviceGraphicMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginRemoveMeridianDeviceGraphicMenu);
            }
            if ((this.onEndRemoveMeridianDeviceGraphicMenuDelegate == null)) {
                this.onEndRemoveMeridianDeviceGraphicMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndRemoveMeridianDeviceGraphicMenu);
            }
            if ((this.onRemoveMeridianDeviceGraphicMenuCompletedDelegate == null)) {
                this.onRemoveMeridianDeviceGraphicMenuCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveMeridianDeviceGraphicMenuCompleted);
            }
            base.InvokeAsync(this.onBeginRemoveMeridianDeviceGraphicMenuDelegate, new object[] {
                        deviceID,
                        applicationID,
                        deviceMenu,
                        graphicMenuID}, this.onEndRemoveMeridianDeviceGraphicMenuDelegate, this.onRemoveMeridianDeviceGraphicMenuCompletedDelegate, userState);
        }
        
        public void AssignMeridianDeviceRoom(string deviceID, string applicationID, string deviceMenu, System.Guid roomID) {
            base.Channel.AssignMeridianDeviceRoom(deviceID, applicationID, deviceMenu, roomID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAssignMeridianDeviceRoom(string deviceID, string applicationID, string deviceMenu, System.Guid roomID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAssignMeridianDeviceRoom(deviceID, applicationID, deviceMenu, roomID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAssignMeridianDeviceRoom(System.IAsyncResult result) {
            base.Channel.EndAssignMeridianDeviceRoom(result);
        }
        
        private System.IAsyncResult OnBeginAssignMeridianDeviceRoom(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string deviceID = ((string)(inValues[0]));
            string applicationID = ((string)(inValues[1]));
            string deviceMenu = ((string)(inValues[2]));
            System.Guid roomID = ((System.Guid)(inValues[3]));
            return this.BeginAssignMeridianDeviceRoom(deviceID, applicationID, deviceMenu, roomID, callback, asyncState);
        }
        
        private object[] OnEndAssignMeridianDeviceRoom(System.IAsyncResult result) {
            this.EndAssignMeridianDeviceRoom(result);
            return null;
        }
        
        private void OnAssignMeridianDeviceRoomCompleted(object state) {
            if ((this.AssignMeridianDeviceRoomCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.AssignMeridianDeviceRoomCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AssignMeridianDeviceRoomAsync(string deviceID, string applicationID, string deviceMenu, System.Guid roomID) {
            this.AssignMeridianDeviceRoomAsync(deviceID, applicationID, deviceMenu, roomID, null);
        }
        
        public void AssignMeridianDeviceRoomAsync(string deviceID, string applicationID, string deviceMenu, System.Guid roomID, object userState) {
            if ((this.onBeginAssignMeridianDeviceRoomDelegate == null)) {
                this.onBeginAssignMeridianDeviceRoomDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginAssignMeridianDeviceRoom);
            }
            if ((this.onEndAssignMeridianDeviceRoomDelegate == null)) {
                this.onEndAssignMeridianDeviceRoomDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndAssignMeridianDeviceRoom);
            }
            if ((this.onAssignMeridianDeviceRoomCompletedDelegate == null)) {
                this.onAssignMeridianDeviceRoomCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAssignMeridianDeviceRoomCompleted);
            }
            base.InvokeAsync(this.onBeginAssignMeridianDeviceRoomDelegate, new object[] {
                        deviceID,
                        applicationID,
                        deviceMenu,
                        roomID}, this.onEndAssignMeridianDeviceRoomDelegate, this.onAssignMeridianDeviceRoomCompletedDelegate, userState);
        }
        
        public void RemoveMeridianDeviceRoom(string deviceID, string applicationID, string deviceMenu, System.Guid roomID) {
            base.Channel.RemoveMeridianDeviceRoom(deviceID, applicationID, deviceMenu, roomID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveMeridianDeviceRoom(string deviceID, string applicationID, string deviceMenu, System.Guid roomID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveMeridianDeviceRoom(deviceID, applicationID, deviceMenu, roomID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRemoveMeridianDeviceRoom(System.IAsyncResult result) {
            base.Channel.EndRemoveMeridianDeviceRoom(result);
        }
        
        private System.IAsyncResult OnBeginRemoveMeridianDeviceRoom(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string deviceID = ((string)(inValues[0]));
            string applicationID = ((string)(inValues[1]));
            string deviceMenu = ((string)(inValues[2]));
            System.Guid roomID = ((System.Guid)(inValues[3]));
            return this.BeginRemoveMeridianDeviceRoom(deviceID, applicationID, deviceMenu, roomID, callback, asyncState);
        }
        
        private object[] OnEndRemoveMeridianDeviceRoom(System.IAsyncResult result) {
            this.EndRemoveMeridianDeviceRoom(result);
            return null;
        }
        
        private void OnRemoveMeridianDeviceRoomCompleted(object state) {
            if ((this.RemoveMeridianDeviceRoomCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveMeridianDeviceRoomCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveMeridianDeviceRoomAsync(string deviceID, string applicationID, string deviceMenu, System.Guid roomID) {
            this.RemoveMeridianDeviceRoomAsync(deviceID, applicationID, deviceMenu, roomID, null);
        }
        
        public void RemoveMeridianDeviceRoomAsync(string deviceID, string applicationID, string deviceMenu, System.Guid roomID, object userState) {
            if ((this.onBeginRemoveMeridianDeviceRoomDelegate == null)) {
                this.onBeginRemoveMeridianDeviceRoomDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginRemoveMeridianDeviceRoom);
            }
            if ((this.onEndRemoveMeridianDeviceRoomDelegate == null)) {
                this.onEndRemoveMeridianDeviceRoomDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndRemoveMeridianDeviceRoom);
            }
            if ((this.onRemoveMeridianDeviceRoomCompletedDelegate == null)) {
                this.onRemoveMeridianDeviceRoomCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveMeridianDeviceRoomCompleted);
            }
            base.InvokeAsync(this.onBeginRemoveMeridianDeviceRoomDelegate, new object[] {
                        deviceID,
                        applicationID,
                        deviceMenu,
                        roomID}, this.onEndRemoveMeridianDeviceRoomDelegate, this.onRemoveMeridianDeviceRoomCompletedDelegate, userState);
        }
        
        public void AssignMeridianDeviceTextMenu(string deviceID, string applicationID, string deviceMenu, System.Guid textMenuID) {
            base.Channel.AssignMeridianDeviceTextMenu(deviceID, applicationID, deviceMenu, textMenuID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAssignMeridianDeviceTextMenu(string deviceID, string applicationID, string deviceMenu, System.Guid textMenuID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAssignMeridianDeviceTextMenu(deviceID, applicationID, deviceMenu, textMenuID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAssignMeridianDeviceTextMenu(System.IAsyncResult result) {
            base.Channel.EndAssignMeridianDeviceTextMenu(result);
        }
        
        private System.IAsyncResult OnBeginAssignMeridianDeviceTextMenu(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string deviceID = ((string)(inValues[0]));
            string applicationID = ((string)(inValues[1]));
            string deviceMenu = ((string)(inValues[2]));
            System.Guid textMenuID = ((System.Guid)(inValues[3]));
            return this.BeginAssignMeridianDeviceTextMenu(deviceID, applicationID, deviceMenu, textMenuID, callback, asyncState);
        }
        
        private object[] OnEndAssignMeridianDeviceTextMenu(System.IAsyncResult result) {
            this.EndAssignMeridianDeviceTextMenu(result);
            return null;
        }
        
        private void OnAssignMeridianDeviceTextMenuCompleted(object state) {
            if ((this.AssignMeridianDeviceTextMenuCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.AssignMeridianDeviceTextMenuCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AssignMeridianDeviceTextMenuAsync(string deviceID, string applicationID, string deviceMenu, System.Guid textMenuID) {
            this.AssignMeridianDeviceTextMenuAsync(deviceID, applicationID, deviceMenu, textMenuID, null);
        }
        
        public void AssignMeridianDeviceTextMenuAsync(string deviceID, string applicationID, string deviceMenu, System.Guid textMenuID, object userState) {
            if ((this.onBeginAssignMeridianDeviceTextMenuDelegate == null)) {
                this.onBeginAssignMeridianDeviceTextMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginAssignMeridianDeviceTextMenu);
            }
            if ((this.onEndAssignMeridianDeviceTextMenuDelegate == null)) {
                this.onEndAssignMeridianDeviceTextMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndAssignMeridianDeviceTextMenu);
            }
            if ((this.onAssignMeridianDeviceTextMenuCompletedDelegate == null)) {
                this.onAssignMeridianDeviceTextMenuCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAssignMeridianDeviceTextMenuCompleted);
            }
            base.InvokeAsync(this.onBeginAssignMeridianDeviceTextMenuDelegate, new object[] {
                        deviceID,
                        applicationID,
                        deviceMenu,
                        textMenuID}, this.onEndAssignMeridianDeviceTextMenuDelegate, this.onAssignMeridianDeviceTextMenuCompletedDelegate, userState);
        }
        
        public void RemoveMeridianDeviceRoomTextMenu(string deviceID, string applicationID, string deviceMenu, System.Guid textMenuID) {
            base.Channel.RemoveMeridianDeviceRoomTextMenu(deviceID, applicationID, deviceMenu, textMenuID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveMeridianDeviceRoomTextMenu(string deviceID, string applicationID, string deviceMenu, System.Guid textMenuID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveMeridianDeviceRoomTextMenu(deviceID, applicationID, deviceMenu, textMenuID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRemoveMeridianDeviceRoomTextMenu(System.IAsyncResult result) {
            base.Channel.EndRemoveMeridianDeviceRoomTextMenu(result);
        }
        
        private System.IAsyncResult OnBeginRemoveMeridianDeviceRoomTextMenu(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string deviceID = ((string)(inValues[0]));
            string applicationID = ((string)(inValues[1]));
            string deviceMenu = ((string)(inValues[2]));
            System.Guid textMenuID = ((System.Guid)(inValues[3]));
            return this.BeginRemoveMeridianDeviceRoomTextMenu(deviceID, applicationID, deviceMenu, textMenuID, callback, asyncState);
        }
        
        private object[] OnEndRemoveMeridianDeviceRoomTextMenu(System.IAsyncResult result) {
            this.EndRemoveMeridianDeviceRoomTextMenu(result);
            return null;
        }
        
        private void OnRemoveMeridianDeviceRoomTextMenuCompleted(object state) {
            if ((this.RemoveMeridianDeviceRoomTextMenuCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveMeridianDeviceRoomTextMenuCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveMeridianDeviceRoomTextMenuAsync(string deviceID, string applicationID, string deviceMenu, System.Guid textMenuID) {
            this.RemoveMeridianDeviceRoomTextMenuAsync(deviceID, applicationID, deviceMenu, textMenuID, null);
        }
        
        public void RemoveMeridianDeviceRoomTextMenuAsync(string deviceID, string applicationID, string deviceMenu, System.Guid textMenuID, object userState) {
            if ((this.onBeginRemoveMeridianDeviceRoomTextMenuDelegate == null)) {
                this.onBeginRemoveMeridianDeviceRoomTextMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginRemoveMeridianDeviceRoomTextMenu);
            }
            if ((this.onEndRemoveMeridianDeviceRoomTextMenuDelegate == null)) {
                this.onEndRemoveMeridianDeviceRoomTextMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndRemoveMeridianDeviceRoomTextMenu);
            }
            if ((this.onRemoveMeridianDeviceRoomTextMenuCompletedDelegate == null)) {
                this.onRemoveMeridianDeviceRoomTextMenuCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveMeridianDeviceRoomTextMenuCompleted);
            }
            base.InvokeAsync(this.onBeginRemoveMeridianDeviceRoomTextMenuDelegate, new object[] {
                        deviceID,
                        applicationID,
                        deviceMenu,
                        textMenuID}, this.onEndRemoveMeridianDeviceRoomTextMenuDelegate, this.onRemoveMeridianDeviceRoomTextMenuCompletedDelegate, userState);
        }
        
        public void SetMeridianDeviceName(string deviceID, string applicationID, string deviceName) {
            base.Channel.SetMeridianDeviceName(deviceID, applicationID, deviceName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetMeridianDeviceName(string deviceID, string applicationID, string deviceName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetMeridianDeviceName(deviceID, applicationID, deviceName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetMeridianDeviceName(System.IAsyncResult result) {
            base.Channel.EndSetMeridianDeviceName(result);
        }
        
        private System.IAsyncResult OnBeginSetMeridianDeviceName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string deviceID = ((string)(inValues[0]));
            string applicationID = ((string)(inValues[1]));
            string deviceName = ((string)(inValues[2]));
            return this.BeginSetMeridianDeviceName(deviceID, applicationID, deviceName, callback, asyncState);
        }
        
        private object[] OnEndSetMeridianDeviceName(System.IAsyncResult result) {
            this.EndSetMeridianDeviceName(result);
            return null;
        }
        
        private void OnSetMeridianDeviceNameCompleted(object state) {
            if ((this.SetMeridianDeviceNameCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.SetMeridianDeviceNameCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetMeridianDeviceNameAsync(string deviceID, string applicationID, string deviceName) {
            this.SetMeridianDeviceNameAsync(deviceID, applicationID, deviceName, null);
        }
        
        public void SetMeridianDeviceNameAsync(string deviceID, string applicationID, string deviceName, object userState) {
            if ((this.onBeginSetMeridianDeviceNameDelegate == null)) {
                this.onBeginSetMeridianDeviceNameDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginSetMeridianDeviceName);
            }
            if ((this.onEndSetMeridianDeviceNameDelegate == null)) {
                this.onEndSetMeridianDeviceNameDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndSetMeridianDeviceName);
            }
            if ((this.onSetMeridianDeviceNameCompletedDelegate == null)) {
                this.onSetMeridianDeviceNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetMeridianDeviceNameCompleted);
            }
            base.InvokeAsync(this.onBeginSetMeridianDeviceNameDelegate, new object[] {
                        deviceID,
                        applicationID,
                        deviceName}, this.onEndSetMeridianDeviceNameDelegate, this.onSetMeridianDeviceNameCompletedDelegate, userState);
        }
        
        public System.DateTime GetGraphicMenuTimestamp(System.Guid graphicMenuID) {
            return base.Channel.GetGraphicMenuTimestamp(graphicMenuID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGraphicMenuTimestamp(System.Guid graphicMenuID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGraphicMenuTimestamp(graphicMenuID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime EndGetGraphicMenuTimestamp(System.IAsyncResult result) {
            return base.Channel.EndGetGraphicMenuTimestamp(result);
        }
        
        private System.IAsyncResult OnBeginGetGraphicMenuTimestamp(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid graphicMenuID = ((System.Guid)(inValues[0]));
            return this.BeginGetGraphicMenuTimestamp(graphicMenuID, callback, asyncState);
        }
        
        private object[] OnEndGetGraphicMenuTimestamp(System.IAsyncResult result) {
            System.DateTime retVal = this.EndGetGraphicMenuTimestamp(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetGraphicMenuTimestampCompleted(object state) {
            if ((this.GetGraphicMenuTimestampCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGraphicMenuTimestampCompleted(this, new GetGraphicMenuTimestampCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetGraphicMenuTimestampAsync(System.Guid graphicMenuID) {
            this.GetGraphicMenuTimestampAsync(graphicMenuID, null);
        }
        
        public void GetGraphicMenuTimestampAsync(System.Guid graphicMenuID, object userState) {
            if ((this.onBeginGetGraphicMenuTimestampDelegate == null)) {
                this.onBeginGetGraphicMenuTimestampDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginGetGraphicMenuTimestamp);
            }
            if ((this.onEndGetGraphicMenuTimestampDelegate == null)) {
                this.onEndGetGraphicMenuTimestampDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndGetGraphicMenuTimestamp);
            }
            if ((this.onGetGraphicMenuTimestampCompletedDelegate == null)) {
                this.onGetGraphicMenuTimestampCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGraphicMenuTimestampCompleted);
            }
            base.InvokeAsync(this.onBeginGetGraphicMenuTimestampDelegate, new object[] {
                        graphicMenuID}, this.onEndGetGraphicMenuTimestampDelegate, this.onGetGraphicMenuTimestampCompletedDelegate, userState);
        }
        
        public void SetGraphicMenuGrandAccessUser(System.Guid textMenuID, string userID) {
            base.Channel.SetGraphicMenuGrandAccessUser(textMenuID, userID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetGraphicMenuGrandAccessUser(System.Guid textMenuID, string userID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetGraphicMenuGrandAccessUser(textMenuID, userID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetGraphicMenuGrandAccessUser(System.IAsyncResult result) {
            base.Channel.EndSetGraphicMenuGrandAccessUser(result);
        }
        
        private System.IAsyncResult OnBeginSetGraphicMenuGrandAccessUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid textMenuID = ((System.Guid)(inValues[0]));
            string userID = ((string)(inValues[1]));
            return this.BeginSetGraphicMenuGrandAccessUser(textMenuID, userID, callback, asyncState);
        }
        
        private object[] OnEndSetGraphicMenuGrandAccessUser(System.IAsyncResult result) {
            this.EndSetGraphicMenuGrandAccessUser(result);
            return null;
        }
        
        private void OnSetGraphicMenuGrandAccessUserCompleted(object state) {
            if ((this.SetGraphicMenuGrandAccessUserCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.SetGraphicMenuGrandAccessUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetGraphicMenuGrandAccessUserAsync(System.Guid textMenuID, string userID) {
            this.SetGraphicMenuGrandAccessUserAsync(textMenuID, userID, null);
        }
        
        public void SetGraphicMenuGrandAccessUserAsync(System.Guid textMenuID, string userID, object userState) {
            if ((this.onBeginSetGraphicMenuGrandAccessUserDelegate == null)) {
                this.onBeginSetGraphicMenuGrandAccessUserDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginSetGraphicMenuGrandAccessUser);
            }
            if ((this.onEndSetGraphicMenuGrandAccessUserDelegate == null)) {
                this.onEndSetGraphicMenuGrandAccessUserDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndSetGraphicMenuGrandAccessUser);
            }
            if ((this.onSetGraphicMenuGrandAccessUserCompletedDelegate == null)) {
                this.onSetGraphicMenuGrandAccessUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetGraphicMenuGrandAccessUserCompleted);
            }
            base.InvokeAsync(this.onBeginSetGraphicMenuGrandAccessUserDelegate, new object[] {
                        textMenuID,
                        userID}, this.onEndSetGraphicMenuGrandAccessUserDelegate, this.onSetGraphicMenuGrandAccessUserCompletedDelegate, userState);
        }
        
        public void MakeGraphicMenuEdit(System.Guid textMenuID) {
            base.Channel.MakeGraphicMenuEdit(textMenuID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMakeGraphicMenuEdit(System.Guid textMenuID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMakeGraphicMenuEdit(textMenuID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndMakeGraphicMenuEdit(System.IAsyncResult result) {
            base.Channel.EndMakeGraphicMenuEdit(result);
        }
        
        private System.IAsyncResult OnBeginMakeGraphicMenuEdit(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid textMenuID = ((System.Guid)(inValues[0]));
            return this.BeginMakeGraphicMenuEdit(textMenuID, callback, asyncState);
        }
        
        private object[] OnEndMakeGraphicMenuEdit(System.IAsyncResult result) {
            this.EndMakeGraphicMenuEdit(result);
            return null;
        }
        
        private void OnMakeGraphicMenuEditCompleted(object state) {
            if ((this.MakeGraphicMenuEditCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.MakeGraphicMenuEditCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void MakeGraphicMenuEditAsync(System.Guid textMenuID) {
            this.MakeGraphicMenuEditAsync(textMenuID, null);
        }
        
        public void MakeGraphicMenuEditAsync(System.Guid textMenuID, object userState) {
            if ((this.onBeginMakeGraphicMenuEditDelegate == null)) {
                this.onBeginMakeGraphicMenuEditDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginMakeGraphicMenuEdit);
            }
            if ((this.onEndMakeGraphicMenuEditDelegate == null)) {
                this.onEndMakeGraphicMenuEditDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndMakeGraphicMenuEdit);
            }
            if ((this.onMakeGraphicMenuEditCompletedDelegate == null)) {
                this.onMakeGraphicMenuEditCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMakeGraphicMenuEditCompleted);
            }
            base.InvokeAsync(this.onBeginMakeGraphicMenuEditDelegate, new object[] {
                        textMenuID}, this.onEndMakeGraphicMenuEditDelegate, this.onMakeGraphicMenuEditCompletedDelegate, userState);
        }
        
        public void CommitGraphicMenuChange(System.Guid textMenuID) {
            base.Channel.CommitGraphicMenuChange(textMenuID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCommitGraphicMenuChange(System.Guid textMenuID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCommitGraphicMenuChange(textMenuID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCommitGraphicMenuChange(System.IAsyncResult result) {
            base.Channel.EndCommitGraphicMenuChange(result);
        }
        
        private System.IAsyncResult OnBeginCommitGraphicMenuChange(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid textMenuID = ((System.Guid)(inValues[0]));
            return this.BeginCommitGraphicMenuChange(textMenuID, callback, asyncState);
        }
        
        private object[] OnEndCommitGraphicMenuChange(System.IAsyncResult result) {
            this.EndCommitGraphicMenuChange(result);
            return null;
        }
        
        private void OnCommitGraphicMenuChangeCompleted(object state) {
            if ((this.CommitGraphicMenuChangeCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.CommitGraphicMenuChangeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CommitGraphicMenuChangeAsync(System.Guid textMenuID) {
            this.CommitGraphicMenuChangeAsync(textMenuID, null);
        }
        
        public void CommitGraphicMenuChangeAsync(System.Guid textMenuID, object userState) {
            if ((this.onBeginCommitGraphicMenuChangeDelegate == null)) {
                this.onBeginCommitGraphicMenuChangeDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginCommitGraphicMenuChange);
            }
            if ((this.onEndCommitGraphicMenuChangeDelegate == null)) {
                this.onEndCommitGraphicMenuChangeDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndCommitGraphicMenuChange);
            }
            if ((this.onCommitGraphicMenuChangeCompletedDelegate == null)) {
                this.onCommitGraphicMenuChangeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCommitGraphicMenuChangeCompleted);
            }
            base.InvokeAsync(this.onBeginCommitGraphicMenuChangeDelegate, new object[] {
                        textMenuID}, this.onEndCommitGraphicMenuChangeDelegate, this.onCommitGraphicMenuChangeCompletedDelegate, userState);
        }
        
        public string GetGraphicMenuGrandAccessUser(System.Guid graphicMenuID) {
            return base.Channel.GetGraphicMenuGrandAccessUser(graphicMenuID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGraphicMenuGrandAccessUser(System.Guid graphicMenuID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGraphicMenuGrandAccessUser(graphicMenuID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetGraphicMenuGrandAccessUser(System.IAsyncResult result) {
            return base.Channel.EndGetGraphicMenuGrandAccessUser(result);
        }
        
        private System.IAsyncResult OnBeginGetGraphicMenuGrandAccessUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid graphicMenuID = ((System.Guid)(inValues[0]));
            return this.BeginGetGraphicMenuGrandAccessUser(graphicMenuID, callback, asyncState);
        }
        
        private object[] OnEndGetGraphicMenuGrandAccessUser(System.IAsyncResult result) {
            string retVal = this.EndGetGraphicMenuGrandAccessUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetGraphicMenuGrandAccessUserCompleted(object state) {
            if ((this.GetGraphicMenuGrandAccessUserCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGraphicMenuGrandAccessUserCompleted(this, new GetGraphicMenuGrandAccessUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetGraphicMenuGrandAccessUserAsync(System.Guid graphicMenuID) {
            this.GetGraphicMenuGrandAccessUserAsync(graphicMenuID, null);
        }
        
        public void GetGraphicMenuGrandAccessUserAsync(System.Guid graphicMenuID, object userState) {
            if ((this.onBeginGetGraphicMenuGrandAccessUserDelegate == null)) {
                this.onBeginGetGraphicMenuGrandAccessUserDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginGetGraphicMenuGrandAccessUser);
            }
            if ((this.onEndGetGraphicMenuGrandAccessUserDelegate == null)) {
                this.onEndGetGraphicMenuGrandAccessUserDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndGetGraphicMenuGrandAccessUser);
            }
            if ((this.onGetGraphicMenuGrandAccessUserCompletedDelegate == null)) {
                this.onGetGraphicMenuGrandAccessUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGraphicMenuGrandAccessUserCompleted);
            }
            base.InvokeAsync(this.onBeginGetGraphicMenuGrandAccessUserDelegate, new object[] {
                        graphicMenuID}, this.onEndGetGraphicMenuGrandAccessUserDelegate, this.onGetGraphicMenuGrandAccessUserCompletedDelegate, userState);
        }
        
        public string StartUpdateGraphicMenu(System.Guid graphicMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList) {
            return base.Channel.StartUpdateGraphicMenu(graphicMenuID, accountID, deviceID, applicationID, credentialID, priceList);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStartUpdateGraphicMenu(System.Guid graphicMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartUpdateGraphicMenu(graphicMenuID, accountID, deviceID, applicationID, credentialID, priceList, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndStartUpdateGraphicMenu(System.IAsyncResult result) {
            return base.Channel.EndStartUpdateGraphicMenu(result);
        }
        
        private System.IAsyncResult OnBeginStartUpdateGraphicMenu(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid graphicMenuID = ((System.Guid)(inValues[0]));
            string accountID = ((string)(inValues[1]));
            string deviceID = ((string)(inValues[2]));
            string applicationID = ((string)(inValues[3]));
            System.Guid credentialID = ((System.Guid)(inValues[4]));
            byte[] priceList = ((byte[])(inValues[5]));
            return this.BeginStartUpdateGraphicMenu(graphicMenuID, accountID, deviceID, applicationID, credentialID, priceList, callback, asyncState);
        }
        
        private object[] OnEndStartUpdateGraphicMenu(System.IAsyncResult result) {
            string retVal = this.EndStartUpdateGraphicMenu(result);
            return new object[] {
                    retVal};
        }
        
        private void OnStartUpdateGraphicMenuCompleted(object state) {
            if ((this.StartUpdateGraphicMenuCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.StartUpdateGraphicMenuCompleted(this, new StartUpdateGraphicMenuCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void StartUpdateGraphicMenuAsync(System.Guid graphicMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList) {
            this.StartUpdateGraphicMenuAsync(graphicMenuID, accountID, deviceID, applicationID, credentialID, priceList, null);
        }
        
        public void StartUpdateGraphicMenuAsync(System.Guid graphicMenuID, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList, object userState) {
            if ((this.onBeginStartUpdateGraphicMenuDelegate == null)) {
                this.onBeginStartUpdateGraphicMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginStartUpdateGraphicMenu);
            }
            if ((this.onEndStartUpdateGraphicMenuDelegate == null)) {
                this.onEndStartUpdateGraphicMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndStartUpdateGraphicMenu);
            }
            if ((this.onStartUpdateGraphicMenuCompletedDelegate == null)) {
                this.onStartUpdateGraphicMenuCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartUpdateGraphicMenuCompleted);
            }
            base.InvokeAsync(this.onBeginStartUpdateGraphicMenuDelegate, new object[] {
                        graphicMenuID,
                        accountID,
                        deviceID,
                        applicationID,
                        credentialID,
                        priceList}, this.onEndStartUpdateGraphicMenuDelegate, this.onStartUpdateGraphicMenuCompletedDelegate, userState);
        }
        
        public void UpdateGraphicMenu(System.Guid graphicMenuID, byte[] priceList) {
            base.Channel.UpdateGraphicMenu(graphicMenuID, priceList);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateGraphicMenu(System.Guid graphicMenuID, byte[] priceList, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateGraphicMenu(graphicMenuID, priceList, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateGraphicMenu(System.IAsyncResult result) {
            base.Channel.EndUpdateGraphicMenu(result);
        }
        
        private System.IAsyncResult OnBeginUpdateGraphicMenu(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid graphicMenuID = ((System.Guid)(inValues[0]));
            byte[] priceList = ((byte[])(inValues[1]));
            return this.BeginUpdateGraphicMenu(graphicMenuID, priceList, callback, asyncState);
        }
        
        private object[] OnEndUpdateGraphicMenu(System.IAsyncResult result) {
            this.EndUpdateGraphicMenu(result);
            return null;
        }
        
        private void OnUpdateGraphicMenuCompleted(object state) {
            if ((this.UpdateGraphicMenuCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateGraphicMenuCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateGraphicMenuAsync(System.Guid graphicMenuID, byte[] priceList) {
            this.UpdateGraphicMenuAsync(graphicMenuID, priceList, null);
        }
        
        public void UpdateGraphicMenuAsync(System.Guid graphicMenuID, byte[] priceList, object userState) {
            if ((this.onBeginUpdateGraphicMenuDelegate == null)) {
                this.onBeginUpdateGraphicMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginUpdateGraphicMenu);
            }
            if ((this.onEndUpdateGraphicMenuDelegate == null)) {
                this.onEndUpdateGraphicMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndUpdateGraphicMenu);
            }
            if ((this.onUpdateGraphicMenuCompletedDelegate == null)) {
                this.onUpdateGraphicMenuCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateGraphicMenuCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateGraphicMenuDelegate, new object[] {
                        graphicMenuID,
                        priceList}, this.onEndUpdateGraphicMenuDelegate, this.onUpdateGraphicMenuCompletedDelegate, userState);
        }
        
        public string FinalUpdateGraphicMenu(System.Guid graphicMenuID, string menuName, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList, System.DateTime timestamp) {
            return base.Channel.FinalUpdateGraphicMenu(graphicMenuID, menuName, accountID, deviceID, applicationID, credentialID, priceList, timestamp);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFinalUpdateGraphicMenu(System.Guid graphicMenuID, string menuName, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList, System.DateTime timestamp, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFinalUpdateGraphicMenu(graphicMenuID, menuName, accountID, deviceID, applicationID, credentialID, priceList, timestamp, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndFinalUpdateGraphicMenu(System.IAsyncResult result) {
            return base.Channel.EndFinalUpdateGraphicMenu(result);
        }
        
        private System.IAsyncResult OnBeginFinalUpdateGraphicMenu(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid graphicMenuID = ((System.Guid)(inValues[0]));
            string menuName = ((string)(inValues[1]));
            string accountID = ((string)(inValues[2]));
            string deviceID = ((string)(inValues[3]));
            string applicationID = ((string)(inValues[4]));
            System.Guid credentialID = ((System.Guid)(inValues[5]));
            byte[] priceList = ((byte[])(inValues[6]));
            System.DateTime timestamp = ((System.DateTime)(inValues[7]));
            return this.BeginFinalUpdateGraphicMenu(graphicMenuID, menuName, accountID, deviceID, applicationID, credentialID, priceList, timestamp, callback, asyncState);
        }
        
        private object[] OnEndFinalUpdateGraphicMenu(System.IAsyncResult result) {
            string retVal = this.EndFinalUpdateGraphicMenu(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFinalUpdateGraphicMenuCompleted(object state) {
            if ((this.FinalUpdateGraphicMenuCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.FinalUpdateGraphicMenuCompleted(this, new FinalUpdateGraphicMenuCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FinalUpdateGraphicMenuAsync(System.Guid graphicMenuID, string menuName, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList, System.DateTime timestamp) {
            this.FinalUpdateGraphicMenuAsync(graphicMenuID, menuName, accountID, deviceID, applicationID, credentialID, priceList, timestamp, null);
        }
        
        public void FinalUpdateGraphicMenuAsync(System.Guid graphicMenuID, string menuName, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] priceList, System.DateTime timestamp, object userState) {
            if ((this.onBeginFinalUpdateGraphicMenuDelegate == null)) {
                this.onBeginFinalUpdateGraphicMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginFinalUpdateGraphicMenu);
            }
            if ((this.onEndFinalUpdateGraphicMenuDelegate == null)) {
                this.onEndFinalUpdateGraphicMenuDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndFinalUpdateGraphicMenu);
            }
            if ((this.onFinalUpdateGraphicMenuCompletedDelegate == null)) {
                this.onFinalUpdateGraphicMenuCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFinalUpdateGraphicMenuCompleted);
            }
            base.InvokeAsync(this.onBeginFinalUpdateGraphicMenuDelegate, new object[] {
                        graphicMenuID,
                        menuName,
                        accountID,
                        deviceID,
                        applicationID,
                        credentialID,
                        priceList,
                        timestamp}, this.onEndFinalUpdateGraphicMenuDelegate, this.onFinalUpdateGraphicMenuCompletedDelegate, userState);
        }
        
        public void SetGraphicMenuName(System.Guid textMenuID, string menuName) {
            base.Channel.SetGraphicMenuName(textMenuID, menuName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetGraphicMenuName(System.Guid textMenuID, string menuName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetGraphicMenuName(textMenuID, menuName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetGraphicMenuName(System.IAsyncResult result) {
            base.Channel.EndSetGraphicMenuName(result);
        }
        
        private System.IAsyncResult OnBeginSetGraphicMenuName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid textMenuID = ((System.Guid)(inValues[0]));
            string menuName = ((string)(inValues[1]));
            return this.BeginSetGraphicMenuName(textMenuID, menuName, callback, asyncState);
        }
        
        private object[] OnEndSetGraphicMenuName(System.IAsyncResult result) {
            this.EndSetGraphicMenuName(result);
            return null;
        }
        
        private void OnSetGraphicMenuNameCompleted(object state) {
            if ((this.SetGraphicMenuNameCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.SetGraphicMenuNameCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetGraphicMenuNameAsync(System.Guid textMenuID, string menuName) {
            this.SetGraphicMenuNameAsync(textMenuID, menuName, null);
        }
        
        public void SetGraphicMenuNameAsync(System.Guid textMenuID, string menuName, object userState) {
            if ((this.onBeginSetGraphicMenuNameDelegate == null)) {
                this.onBeginSetGraphicMenuNameDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginSetGraphicMenuName);
            }
            if ((this.onEndSetGraphicMenuNameDelegate == null)) {
                this.onEndSetGraphicMenuNameDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndSetGraphicMenuName);
            }
            if ((this.onSetGraphicMenuNameCompletedDelegate == null)) {
                this.onSetGraphicMenuNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetGraphicMenuNameCompleted);
            }
            base.InvokeAsync(this.onBeginSetGraphicMenuNameDelegate, new object[] {
                        textMenuID,
                        menuName}, this.onEndSetGraphicMenuNameDelegate, this.onSetGraphicMenuNameCompletedDelegate, userState);
        }
        
        public System.DateTime GetMeridianRoomTimestamp(System.Guid meridianRoomID) {
            return base.Channel.GetMeridianRoomTimestamp(meridianRoomID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMeridianRoomTimestamp(System.Guid meridianRoomID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMeridianRoomTimestamp(meridianRoomID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime EndGetMeridianRoomTimestamp(System.IAsyncResult result) {
            return base.Channel.EndGetMeridianRoomTimestamp(result);
        }
        
        private System.IAsyncResult OnBeginGetMeridianRoomTimestamp(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid meridianRoomID = ((System.Guid)(inValues[0]));
            return this.BeginGetMeridianRoomTimestamp(meridianRoomID, callback, asyncState);
        }
        
        private object[] OnEndGetMeridianRoomTimestamp(System.IAsyncResult result) {
            System.DateTime retVal = this.EndGetMeridianRoomTimestamp(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMeridianRoomTimestampCompleted(object state) {
            if ((this.GetMeridianRoomTimestampCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMeridianRoomTimestampCompleted(this, new GetMeridianRoomTimestampCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMeridianRoomTimestampAsync(System.Guid meridianRoomID) {
            this.GetMeridianRoomTimestampAsync(meridianRoomID, null);
        }
        
        public void GetMeridianRoomTimestampAsync(System.Guid meridianRoomID, object userState) {
            if ((this.onBeginGetMeridianRoomTimestampDelegate == null)) {
                this.onBeginGetMeridianRoomTimestampDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginGetMeridianRoomTimestamp);
            }
            if ((this.onEndGetMeridianRoomTimestampDelegate == null)) {
                this.onEndGetMeridianRoomTimestampDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndGetMeridianRoomTimestamp);
            }
            if ((this.onGetMeridianRoomTimestampCompletedDelegate == null)) {
                this.onGetMeridianRoomTimestampCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMeridianRoomTimestampCompleted);
            }
            base.InvokeAsync(this.onBeginGetMeridianRoomTimestampDelegate, new object[] {
                        meridianRoomID}, this.onEndGetMeridianRoomTimestampDelegate, this.onGetMeridianRoomTimestampCompletedDelegate, userState);
        }
        
        public string StartUpdateMeridianRoom(System.Guid meridianRoomID, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] meridianRoomBuffer) {
            return base.Channel.StartUpdateMeridianRoom(meridianRoomID, accountID, deviceID, applicationID, credentialID, meridianRoomBuffer);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStartUpdateMeridianRoom(System.Guid meridianRoomID, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] meridianRoomBuffer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartUpdateMeridianRoom(meridianRoomID, accountID, deviceID, applicationID, credentialID, meridianRoomBuffer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndStartUpdateMeridianRoom(System.IAsyncResult result) {
            return base.Channel.EndStartUpdateMeridianRoom(result);
        }
        
        private System.IAsyncResult OnBeginStartUpdateMeridianRoom(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid meridianRoomID = ((System.Guid)(inValues[0]));
            string accountID = ((string)(inValues[1]));
            string deviceID = ((string)(inValues[2]));
            string applicationID = ((string)(inValues[3]));
            System.Guid credentialID = ((System.Guid)(inValues[4]));
            byte[] meridianRoomBuffer = ((byte[])(inValues[5]));
            return this.BeginStartUpdateMeridianRoom(meridianRoomID, accountID, deviceID, applicationID, credentialID, meridianRoomBuffer, callback, asyncState);
        }
        
        private object[] OnEndStartUpdateMeridianRoom(System.IAsyncResult result) {
            string retVal = this.EndStartUpdateMeridianRoom(result);
            return new object[] {
                    retVal};
        }
        
        private void OnStartUpdateMeridianRoomCompleted(object state) {
            if ((this.StartUpdateMeridianRoomCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.StartUpdateMeridianRoomCompleted(this, new StartUpdateMeridianRoomCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void StartUpdateMeridianRoomAsync(System.Guid meridianRoomID, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] meridianRoomBuffer) {
            this.StartUpdateMeridianRoomAsync(meridianRoomID, accountID, deviceID, applicationID, credentialID, meridianRoomBuffer, null);
        }
        
        public void StartUpdateMeridianRoomAsync(System.Guid meridianRoomID, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] meridianRoomBuffer, object userState) {
            if ((this.onBeginStartUpdateMeridianRoomDelegate == null)) {
                this.onBeginStartUpdateMeridianRoomDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginStartUpdateMeridianRoom);
            }
            if ((this.onEndStartUpdateMeridianRoomDelegate == null)) {
                this.onEndStartUpdateMeridianRoomDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndStartUpdateMeridianRoom);
            }
            if ((this.onStartUpdateMeridianRoomCompletedDelegate == null)) {
                this.onStartUpdateMeridianRoomCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartUpdateMeridianRoomCompleted);
            }
            base.InvokeAsync(this.onBeginStartUpdateMeridianRoomDelegate, new object[] {
                        meridianRoomID,
                        accountID,
                        deviceID,
                        applicationID,
                        credentialID,
                        meridianRoomBuffer}, this.onEndStartUpdateMeridianRoomDelegate, this.onStartUpdateMeridianRoomCompletedDelegate, userState);
        }
        
        public void UpdateMeridianRoom(System.Guid meridianRoomID, byte[] meridianRoomBuffer) {
            base.Channel.UpdateMeridianRoom(meridianRoomID, meridianRoomBuffer);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateMeridianRoom(System.Guid meridianRoomID, byte[] meridianRoomBuffer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateMeridianRoom(meridianRoomID, meridianRoomBuffer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateMeridianRoom(System.IAsyncResult result) {
            base.Channel.EndUpdateMeridianRoom(result);
        }
        
        private System.IAsyncResult OnBeginUpdateMeridianRoom(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid meridianRoomID = ((System.Guid)(inValues[0]));
            byte[] meridianRoomBuffer = ((byte[])(inValues[1]));
            return this.BeginUpdateMeridianRoom(meridianRoomID, meridianRoomBuffer, callback, asyncState);
        }
        
        private object[] OnEndUpdateMeridianRoom(System.IAsyncResult result) {
            this.EndUpdateMeridianRoom(result);
            return null;
        }
        
        private void OnUpdateMeridianRoomCompleted(object state) {
            if ((this.UpdateMeridianRoomCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateMeridianRoomCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateMeridianRoomAsync(System.Guid meridianRoomID, byte[] meridianRoomBuffer) {
            this.UpdateMeridianRoomAsync(meridianRoomID, meridianRoomBuffer, null);
        }
        
        public void UpdateMeridianRoomAsync(System.Guid meridianRoomID, byte[] meridianRoomBuffer, object userState) {
            if ((this.onBeginUpdateMeridianRoomDelegate == null)) {
                this.onBeginUpdateMeridianRoomDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginUpdateMeridianRoom);
            }
            if ((this.onEndUpdateMeridianRoomDelegate == null)) {
                this.onEndUpdateMeridianRoomDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndUpdateMeridianRoom);
            }
            if ((this.onUpdateMeridianRoomCompletedDelegate == null)) {
                this.onUpdateMeridianRoomCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateMeridianRoomCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateMeridianRoomDelegate, new object[] {
                        meridianRoomID,
                        meridianRoomBuffer}, this.onEndUpdateMeridianRoomDelegate, this.onUpdateMeridianRoomCompletedDelegate, userState);
        }
        
        public string FinalUpdateMeridianRoom(System.Guid meridianRoomID, string roomName, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] meridianRoomBuffer, System.DateTime timestamp) {
            return base.Channel.FinalUpdateMeridianRoom(meridianRoomID, roomName, accountID, deviceID, applicationID, credentialID, meridianRoomBuffer, timestamp);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFinalUpdateMeridianRoom(System.Guid meridianRoomID, string roomName, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] meridianRoomBuffer, System.DateTime timestamp, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFinalUpdateMeridianRoom(meridianRoomID, roomName, accountID, deviceID, applicationID, credentialID, meridianRoomBuffer, timestamp, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndFinalUpdateMeridianRoom(System.IAsyncResult result) {
            return base.Channel.EndFinalUpdateMeridianRoom(result);
        }
        
        private System.IAsyncResult OnBeginFinalUpdateMeridianRoom(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid meridianRoomID = ((System.Guid)(inValues[0]));
            string roomName = ((string)(inValues[1]));
            string accountID = ((string)(inValues[2]));
            string deviceID = ((string)(inValues[3]));
            string applicationID = ((string)(inValues[4]));
            System.Guid credentialID = ((System.Guid)(inValues[5]));
            byte[] meridianRoomBuffer = ((byte[])(inValues[6]));
            System.DateTime timestamp = ((System.DateTime)(inValues[7]));
            return this.BeginFinalUpdateMeridianRoom(meridianRoomID, roomName, accountID, deviceID, applicationID, credentialID, meridianRoomBuffer, timestamp, callback, asyncState);
        }
        
        private object[] OnEndFinalUpdateMeridianRoom(System.IAsyncResult result) {
            string retVal = this.EndFinalUpdateMeridianRoom(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFinalUpdateMeridianRoomCompleted(object state) {
            if ((this.FinalUpdateMeridianRoomCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.FinalUpdateMeridianRoomCompleted(this, new FinalUpdateMeridianRoomCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FinalUpdateMeridianRoomAsync(System.Guid meridianRoomID, string roomName, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] meridianRoomBuffer, System.DateTime timestamp) {
            this.FinalUpdateMeridianRoomAsync(meridianRoomID, roomName, accountID, deviceID, applicationID, credentialID, meridianRoomBuffer, timestamp, null);
        }
        
        public void FinalUpdateMeridianRoomAsync(System.Guid meridianRoomID, string roomName, string accountID, string deviceID, string applicationID, System.Guid credentialID, byte[] meridianRoomBuffer, System.DateTime timestamp, object userState) {
            if ((this.onBeginFinalUpdateMeridianRoomDelegate == null)) {
                this.onBeginFinalUpdateMeridianRoomDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginFinalUpdateMeridianRoom);
            }
            if ((this.onEndFinalUpdateMeridianRoomDelegate == null)) {
                this.onEndFinalUpdateMeridianRoomDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndFinalUpdateMeridianRoom);
            }
            if ((this.onFinalUpdateMeridianRoomCompletedDelegate == null)) {
                this.onFinalUpdateMeridianRoomCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFinalUpdateMeridianRoomCompleted);
            }
            base.InvokeAsync(this.onBeginFinalUpdateMeridianRoomDelegate, new object[] {
                        meridianRoomID,
                        roomName,
                        accountID,
                        deviceID,
                        applicationID,
                        credentialID,
                        meridianRoomBuffer,
                        timestamp}, this.onEndFinalUpdateMeridianRoomDelegate, this.onFinalUpdateMeridianRoomCompletedDelegate, userState);
        }
        
        public void SetMeridianRoomName(System.Guid textMenuID, string roomName) {
            base.Channel.SetMeridianRoomName(textMenuID, roomName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetMeridianRoomName(System.Guid textMenuID, string roomName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetMeridianRoomName(textMenuID, roomName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetMeridianRoomName(System.IAsyncResult result) {
            base.Channel.EndSetMeridianRoomName(result);
        }
        
        private System.IAsyncResult OnBeginSetMeridianRoomName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid textMenuID = ((System.Guid)(inValues[0]));
            string roomName = ((string)(inValues[1]));
            return this.BeginSetMeridianRoomName(textMenuID, roomName, callback, asyncState);
        }
        
        private object[] OnEndSetMeridianRoomName(System.IAsyncResult result) {
            this.EndSetMeridianRoomName(result);
            return null;
        }
        
        private void OnSetMeridianRoomNameCompleted(object state) {
            if ((this.SetMeridianRoomNameCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.SetMeridianRoomNameCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetMeridianRoomNameAsync(System.Guid textMenuID, string roomName) {
            this.SetMeridianRoomNameAsync(textMenuID, roomName, null);
        }
        
        public void SetMeridianRoomNameAsync(System.Guid textMenuID, string roomName, object userState) {
            if ((this.onBeginSetMeridianRoomNameDelegate == null)) {
                this.onBeginSetMeridianRoomNameDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginSetMeridianRoomName);
            }
            if ((this.onEndSetMeridianRoomNameDelegate == null)) {
                this.onEndSetMeridianRoomNameDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndSetMeridianRoomName);
            }
            if ((this.onSetMeridianRoomNameCompletedDelegate == null)) {
                this.onSetMeridianRoomNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetMeridianRoomNameCompleted);
            }
            base.InvokeAsync(this.onBeginSetMeridianRoomNameDelegate, new object[] {
                        textMenuID,
                        roomName}, this.onEndSetMeridianRoomNameDelegate, this.onSetMeridianRoomNameCompletedDelegate, userState);
        }
        
        public MeridianMenuData[] GetMeridianMenus(string deviceID) {
            return base.Channel.GetMeridianMenus(deviceID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMeridianMenus(string deviceID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMeridianMenus(deviceID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MeridianMenuData[] EndGetMeridianMenus(System.IAsyncResult result) {
            return base.Channel.EndGetMeridianMenus(result);
        }
        
        private System.IAsyncResult OnBeginGetMeridianMenus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string deviceID = ((string)(inValues[0]));
            return this.BeginGetMeridianMenus(deviceID, callback, asyncState);
        }
        
        private object[] OnEndGetMeridianMenus(System.IAsyncResult result) {
            MeridianMenuData[] retVal = this.EndGetMeridianMenus(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMeridianMenusCompleted(object state) {
            if ((this.GetMeridianMenusCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMeridianMenusCompleted(this, new GetMeridianMenusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMeridianMenusAsync(string deviceID) {
            this.GetMeridianMenusAsync(deviceID, null);
        }
        
        public void GetMeridianMenusAsync(string deviceID, object userState) {
            if ((this.onBeginGetMeridianMenusDelegate == null)) {
                this.onBeginGetMeridianMenusDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginGetMeridianMenus);
            }
            if ((this.onEndGetMeridianMenusDelegate == null)) {
                this.onEndGetMeridianMenusDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndGetMeridianMenus);
            }
            if ((this.onGetMeridianMenusCompletedDelegate == null)) {
                this.onGetMeridianMenusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMeridianMenusCompleted);
            }
            base.InvokeAsync(this.onBeginGetMeridianMenusDelegate, new object[] {
                        deviceID}, this.onEndGetMeridianMenusDelegate, this.onGetMeridianMenusCompletedDelegate, userState);
        }
        
        public MeridianMenuData[] TranslateMeridianMenus(string deviceID, string fromlang, string tolang) {
            return base.Channel.TranslateMeridianMenus(deviceID, fromlang, tolang);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTranslateMeridianMenus(string deviceID, string fromlang, string tolang, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTranslateMeridianMenus(deviceID, fromlang, tolang, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MeridianMenuData[] EndTranslateMeridianMenus(System.IAsyncResult result) {
            return base.Channel.EndTranslateMeridianMenus(result);
        }
        
        private System.IAsyncResult OnBeginTranslateMeridianMenus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string deviceID = ((string)(inValues[0]));
            string fromlang = ((string)(inValues[1]));
            string tolang = ((string)(inValues[2]));
            return this.BeginTranslateMeridianMenus(deviceID, fromlang, tolang, callback, asyncState);
        }
        
        private object[] OnEndTranslateMeridianMenus(System.IAsyncResult result) {
            MeridianMenuData[] retVal = this.EndTranslateMeridianMenus(result);
            return new object[] {
                    retVal};
        }
        
        private void OnTranslateMeridianMenusCompleted(object state) {
            if ((this.TranslateMeridianMenusCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.TranslateMeridianMenusCompleted(this, new TranslateMeridianMenusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void TranslateMeridianMenusAsync(string deviceID, string fromlang, string tolang) {
            this.TranslateMeridianMenusAsync(deviceID, fromlang, tolang, null);
        }
        
        public void TranslateMeridianMenusAsync(string deviceID, string fromlang, string tolang, object userState) {
            if ((this.onBeginTranslateMeridianMenusDelegate == null)) {
                this.onBeginTranslateMeridianMenusDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginTranslateMeridianMenus);
            }
            if ((this.onEndTranslateMeridianMenusDelegate == null)) {
                this.onEndTranslateMeridianMenusDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndTranslateMeridianMenus);
            }
            if ((this.onTranslateMeridianMenusCompletedDelegate == null)) {
                this.onTranslateMeridianMenusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTranslateMeridianMenusCompleted);
            }
            base.InvokeAsync(this.onBeginTranslateMeridianMenusDelegate, new object[] {
                        deviceID,
                        fromlang,
                        tolang}, this.onEndTranslateMeridianMenusDelegate, this.onTranslateMeridianMenusCompletedDelegate, userState);
        }
        
        public MeridianMenuData[] GetAppOwnerMeridianMenus(string accountID, string password, string deviceID, string applicationID) {
            return base.Channel.GetAppOwnerMeridianMenus(accountID, password, deviceID, applicationID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAppOwnerMeridianMenus(string accountID, string password, string deviceID, string applicationID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAppOwnerMeridianMenus(accountID, password, deviceID, applicationID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MeridianMenuData[] EndGetAppOwnerMeridianMenus(System.IAsyncResult result) {
            return base.Channel.EndGetAppOwnerMeridianMenus(result);
        }
        
        private System.IAsyncResult OnBeginGetAppOwnerMeridianMenus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string accountID = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string deviceID = ((string)(inValues[2]));
            string applicationID = ((string)(inValues[3]));
            return this.BeginGetAppOwnerMeridianMenus(accountID, password, deviceID, applicationID, callback, asyncState);
        }
        
        private object[] OnEndGetAppOwnerMeridianMenus(System.IAsyncResult result) {
            MeridianMenuData[] retVal = this.EndGetAppOwnerMeridianMenus(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAppOwnerMeridianMenusCompleted(object state) {
            if ((this.GetAppOwnerMeridianMenusCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAppOwnerMeridianMenusCompleted(this, new GetAppOwnerMeridianMenusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAppOwnerMeridianMenusAsync(string accountID, string password, string deviceID, string applicationID) {
            this.GetAppOwnerMeridianMenusAsync(accountID, password, deviceID, applicationID, null);
        }
        
        public void GetAppOwnerMeridianMenusAsync(string accountID, string password, string deviceID, string applicationID, object userState) {
            if ((this.onBeginGetAppOwnerMeridianMenusDelegate == null)) {
                this.onBeginGetAppOwnerMeridianMenusDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginGetAppOwnerMeridianMenus);
            }
            if ((this.onEndGetAppOwnerMeridianMenusDelegate == null)) {
                this.onEndGetAppOwnerMeridianMenusDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndGetAppOwnerMeridianMenus);
            }
            if ((this.onGetAppOwnerMeridianMenusCompletedDelegate == null)) {
                this.onGetAppOwnerMeridianMenusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAppOwnerMeridianMenusCompleted);
            }
            base.InvokeAsync(this.onBeginGetAppOwnerMeridianMenusDelegate, new object[] {
                        accountID,
                        password,
                        deviceID,
                        applicationID}, this.onEndGetAppOwnerMeridianMenusDelegate, this.onGetAppOwnerMeridianMenusCompletedDelegate, userState);
        }
        
        public MeridianMenuData[] GetAccountMeridianMenus(System.Guid credentialID) {
            return base.Channel.GetAccountMeridianMenus(credentialID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAccountMeridianMenus(System.Guid credentialID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAccountMeridianMenus(credentialID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MeridianMenuData[] EndGetAccountMeridianMenus(System.IAsyncResult result) {
            return base.Channel.EndGetAccountMeridianMenus(result);
        }
        
        private System.IAsyncResult OnBeginGetAccountMeridianMenus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid credentialID = ((System.Guid)(inValues[0]));
            return this.BeginGetAccountMeridianMenus(credentialID, callback, asyncState);
        }
        
        private object[] OnEndGetAccountMeridianMenus(System.IAsyncResult result) {
            MeridianMenuData[] retVal = this.EndGetAccountMeridianMenus(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAccountMeridianMenusCompleted(object state) {
            if ((this.GetAccountMeridianMenusCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAccountMeridianMenusCompleted(this, new GetAccountMeridianMenusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAccountMeridianMenusAsync(System.Guid credentialID) {
            this.GetAccountMeridianMenusAsync(credentialID, null);
        }
        
        public void GetAccountMeridianMenusAsync(System.Guid credentialID, object userState) {
            if ((this.onBeginGetAccountMeridianMenusDelegate == null)) {
                this.onBeginGetAccountMeridianMenusDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginGetAccountMeridianMenus);
            }
            if ((this.onEndGetAccountMeridianMenusDelegate == null)) {
                this.onEndGetAccountMeridianMenusDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndGetAccountMeridianMenus);
            }
            if ((this.onGetAccountMeridianMenusCompletedDelegate == null)) {
                this.onGetAccountMeridianMenusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAccountMeridianMenusCompleted);
            }
            base.InvokeAsync(this.onBeginGetAccountMeridianMenusDelegate, new object[] {
                        credentialID}, this.onEndGetAccountMeridianMenusDelegate, this.onGetAccountMeridianMenusCompletedDelegate, userState);
        }
        
        public MeridianDeviceData GetDevice(string deviceID, string applicationID) {
            return base.Channel.GetDevice(deviceID, applicationID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDevice(string deviceID, string applicationID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDevice(deviceID, applicationID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MeridianDeviceData EndGetDevice(System.IAsyncResult result) {
            return base.Channel.EndGetDevice(result);
        }
        
        private System.IAsyncResult OnBeginGetDevice(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string deviceID = ((string)(inValues[0]));
            string applicationID = ((string)(inValues[1]));
            return this.BeginGetDevice(deviceID, applicationID, callback, asyncState);
        }
        
        private object[] OnEndGetDevice(System.IAsyncResult result) {
            MeridianDeviceData retVal = this.EndGetDevice(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDeviceCompleted(object state) {
            if ((this.GetDeviceCompleted != null)) {
                System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMeridianMenus>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDeviceCompleted(this, new GetDeviceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDeviceAsync(string deviceID, string applicationID) {
            this.GetDeviceAsync(deviceID, applicationID, null);
        }
        
        public void GetDeviceAsync(string deviceID, string applicationID, object userState) {
            if ((this.onBeginGetDeviceDelegate == null)) {
                this.onBeginGetDeviceDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.BeginOperationDelegate(this.OnBeginGetDevice);
            }
            if ((this.onEndGetDeviceDelegate == null)) {
                this.onEndGetDeviceDelegate = new System.ServiceModel.ClientBase<IMeridianMenus>.EndOperationDelegate(this.OnEndGetDevice);
            }
            if ((this.onGetDeviceCompletedDelegate == null)) {
                this.onGetDeviceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDeviceCompleted);
            }
            base.InvokeAsync(this.onBeginGetDeviceDelegate, new object[] {
                        deviceID,
                        applicationID}, this.onEndGetDeviceDelegate, this.onGetDeviceCompletedDelegate, userState);
        }
    }
}
