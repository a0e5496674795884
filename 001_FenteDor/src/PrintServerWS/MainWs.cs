/*
 * Wraps a remote SOAP service in a client class, and each remote operation comes in three parts. A
 * blocking method sends the request through Invoke and casts the first element of the reply to its
 * declared result type. An Async pair starts the same request through InvokeAsync. A private
 * handler turns the library's InvokeCompletedEventArgs into the operation's own event args and
 * raises its Completed event. The constructor reads the endpoint from the application settings.
 * The overridden Url and UseDefaultCredentials share one flag, so default credentials that were
 * switched on automatically for a local high-port endpoint are switched off again when the URL
 * moves away, unless a caller set them explicitly.
 */
namespace FenteDor.PrintServerWS {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="MainWsSoap", Namespace="http://tempuri.org/")]
    public class MainWs : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion callback for async GetSticker calls. It stays null until the first
        /// GetStickerAsync with a userState argument, then the same delegate is reused, so every
        /// completion of this operation is routed to OnGetStickerOperationCompleted.
        /// </summary>
        private System.Threading.SendOrPostCallback GetStickerOperationCompleted;
        
        /// <summary>
        /// Callback for testprm, filled in lazily by testprmAsync the same way. Keeping one field
        /// per operation is what routes each completion to its own handler and event.
        /// </summary>
        private System.Threading.SendOrPostCallback testprmOperationCompleted;
        
        /// <summary>
        /// Callback for the parameterless test operation, created on the first testAsync call with
        /// a state argument.
        /// </summary>
        private System.Threading.SendOrPostCallback testOperationCompleted;
        
        /// <summary>
        /// Shared by every GetDocToPrintAsync call on this instance, so calls that overlap are told
        /// apart only by the userState each one carries into the completed event.
        /// </summary>
        private System.Threading.SendOrPostCallback GetDocToPrintOperationCompleted;
        
        /// <summary>
        /// Callback for GetPickupDocToPrint, kept apart from the _FromHzm variant's field because
        /// the two operations raise different events with different result types.
        /// </summary>
        private System.Threading.SendOrPostCallback GetPickupDocToPrintOperationCompleted;
        
        /// <summary>
        /// Callback for GetPickupDocToPrint_FromHzm, whose completion carries an array of Response
        /// instead of a single one.
        /// </summary>
        private System.Threading.SendOrPostCallback GetPickupDocToPrint_FromHzmOperationCompleted;
        
        /// <summary>
        /// Callback for GetWorkStationList, created lazily by GetWorkStationListAsync.
        /// </summary>
        private System.Threading.SendOrPostCallback GetWorkStationListOperationCompleted;
        
        /// <summary>
        /// Callback for GetStoreList; like the other fields of this kind, it is assigned once and
        /// never reset.
        /// </summary>
        private System.Threading.SendOrPostCallback GetStoreListOperationCompleted;
        
        /// <summary>
        /// Callback for GetSnifList, created lazily by GetSnifListAsync.
        /// </summary>
        private System.Threading.SendOrPostCallback GetSnifListOperationCompleted;
        
        /// <summary>
        /// Callback for GetCompanyList, created lazily by GetCompanyListAsync.
        /// </summary>
        private System.Threading.SendOrPostCallback GetCompanyListOperationCompleted;
        
        /// <summary>
        /// Callback for GetStores, the operation whose request carries both a param object and an
        /// int array.
        /// </summary>
        private System.Threading.SendOrPostCallback GetStoresOperationCompleted;
        
        /// <summary>
        /// Callback for GetWorkers, created lazily by GetWorkersAsync.
        /// </summary>
        private System.Threading.SendOrPostCallback GetWorkersOperationCompleted;
        
        /// <summary>
        /// Callback for GetAreaList, created lazily by GetAreaListAsync.
        /// </summary>
        private System.Threading.SendOrPostCallback GetAreaListOperationCompleted;
        
        /// <summary>
        /// Callback for SendError, whose completion carries a boxed bool.
        /// </summary>
        private System.Threading.SendOrPostCallback SendErrorOperationCompleted;
        
        /// <summary>
        /// Callback for Chk_LoginKod, created lazily by Chk_LoginKodAsync.
        /// </summary>
        private System.Threading.SendOrPostCallback Chk_LoginKodOperationCompleted;
        
        /// <summary>
        /// Callback for DelMobile_PrintServer, created lazily by DelMobile_PrintServerAsync.
        /// </summary>
        private System.Threading.SendOrPostCallback DelMobile_PrintServerOperationCompleted;
        
        /// <summary>
        /// Callback for Likut_PrintServer, created lazily by Likut_PrintServerAsync.
        /// </summary>
        private System.Threading.SendOrPostCallback Likut_PrintServerOperationCompleted;
        
        /// <summary>
        /// Callback for LoginMac, created lazily by LoginMacAsync.
        /// </summary>
        private System.Threading.SendOrPostCallback LoginMacOperationCompleted;
        
        /// <summary>
        /// True once a caller has assigned UseDefaultCredentials through this class, or when the
        /// constructor found a non-local endpoint. While it is false, the Url setter may switch
        /// default credentials off when the endpoint moves from a local URL to a remote one.
        /// </summary>
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public MainWs() {
            // Goes through this class's Url setter, not base.Url. An unset base URL is null or
            // empty, for which IsLocalFileSystemWebService returns false, so the credential rule
            // in the setter does nothing on this first assignment.
            this.Url = global::FenteDor.Properties.Settings.Default.FenteDor_PrintServerWS_MainWs;
            // A configured endpoint counts as local when its host is localhost and its port is
            // 1024 or higher, and in that case it gets the process's default credentials
            // automatically.
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                // This assignment goes through the overriding setter, which marks the flag as
                // explicit as a side effect.
                this.UseDefaultCredentials = true;
                // Must come after the line above. It resets the flag the setter just raised,
                // recording that the credentials were chosen automatically and may be undone by a
                // later Url change.
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                // For any other endpoint the flag is set to true without touching credentials, so
                // a later change of Url never switches default credentials off on its own.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <summary>
        /// Hides the base Url so that changing the endpoint can undo automatic credentials. Code
        /// that holds this object through a SoapHttpClientProtocol reference reaches base.Url
        /// directly and bypasses this rule.
        /// </summary>
        public new string Url {
            // Reading simply returns the stored base value; only writing carries the credential
            // logic.
            get {
                return base.Url;
            }
            set {
                // Credentials are switched off only when all three conditions hold: the old URL is
                // local, nobody set credentials explicitly, and the new URL is not local. For
                // example, moving from localhost:8080 to another host drops them, while moving
                // from localhost:8080 to localhost:9090 keeps them.
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    // Writes the base property directly so the explicit flag stays false. Going
                    // through this class's setter would mark the choice as explicit.
                    base.UseDefaultCredentials = false;
                }
                // The new value is stored only after the check, because the check has to read the
                // old URL from base.Url.
                base.Url = value;
            }
        }
        
        /// <summary>
        /// Hides the base property so that any assignment made through this class is recorded as
        /// explicit.
        /// </summary>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                // The value reaches the base first, and only then is the choice recorded.
                base.UseDefaultCredentials = value;
                // No member outside the constructor clears this flag again, so after construction,
                // once it is true, the Url setter leaves credentials alone for the rest of this
                // instance's life.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetStickerCompletedEventHandler GetStickerCompleted;
        
        /// <remarks/>
        public event testprmCompletedEventHandler testprmCompleted;
        
        /// <remarks/>
        public event testCompletedEventHandler testCompleted;
        
        /// <remarks/>
        public event GetDocToPrintCompletedEventHandler GetDocToPrintCompleted;
        
        /// <remarks/>
        public event GetPickupDocToPrintCompletedEventHandler GetPickupDocToPrintCompleted;
        
        /// <remarks/>
        public event GetPickupDocToPrint_FromHzmCompletedEventHandler GetPickupDocToPrint_FromHzmCompleted;
        
        /// <remarks/>
        public event GetWorkStationListCompletedEventHandler GetWorkStationListCompleted;
        
        /// <remarks/>
        public event GetStoreListCompletedEventHandler GetStoreListCompleted;
        
        /// <remarks/>
        public event GetSnifListCompletedEventHandler GetSnifListCompleted;
        
        /// <remarks/>
        public event GetCompanyListCompletedEventHandler GetCompanyListCompleted;
        
        /// <remarks/>
        public event GetStoresCompletedEventHandler GetStoresCompleted;
        
        /// <remarks/>
        public event GetWorkersCompletedEventHandler GetWorkersCompleted;
        
        /// <remarks/>
        public event GetAreaListCompletedEventHandler GetAreaListCompleted;
        
        /// <remarks/>
        public event SendErrorCompletedEventHandler SendErrorCompleted;
        
        /// <remarks/>
        public event Chk_LoginKodCompletedEventHandler Chk_LoginKodCompleted;
        
        /// <remarks/>
        public event DelMobile_PrintServerCompletedEventHandler DelMobile_PrintServerCompleted;
        
        /// <remarks/>
        public event Likut_PrintServerCompletedEventHandler Likut_PrintServerCompleted;
        
        /// <remarks/>
        public event LoginMacCompletedEventHandler LoginMacCompleted;
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSticker", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StickerResponse GetSticker(DocParam prm) {
            // Invoke finds the operation by the name of this C# method, reads its
            // SoapDocumentMethod attribute for the action and the wrapped literal format, and
            // serializes the array elements in the method's parameter order. The string and the
            // array must therefore stay in step with the signature. The call blocks until the
            // reply arrives and throws on a SOAP fault or transport error.
            object[] results = this.Invoke("GetSticker", new object[] {
                        prm});
            // The operation's return value is the first element of the results array, and the cast
            // expects it to have been deserialized as a StickerResponse.
            return ((StickerResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetStickerAsync(DocParam prm) {
            // Passes a null userState, so the completed event reports null as its UserState for
            // this call.
            this.GetStickerAsync(prm, null);
        }
        
        /// <remarks/>
        public void GetStickerAsync(DocParam prm, object userState) {
            // Built on the first call that reaches this overload and then kept in the field, so
            // later calls reuse the same delegate.
            if ((this.GetStickerOperationCompleted == null)) {
                this.GetStickerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStickerOperationCompleted);
            }
            // InvokeAsync returns at once. Errors and cancellation are not thrown here; they
            // arrive at the callback inside InvokeCompletedEventArgs, through the synchronization
            // context that was current when the call started.
            this.InvokeAsync("GetSticker", new object[] {
                        prm}, this.GetStickerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each finished async call. If no handler is attached to
        /// GetStickerCompleted, the result, error and cancel flag are dropped unseen.
        /// </summary>
        private void OnGetStickerOperationCompleted(object arg) {
            if ((this.GetStickerCompleted != null)) {
                // The cast holds because InvokeAsync hands its callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the results, error, cancel flag and userState into the operation's own
                // args type, which is how handlers receive a typed StickerResponse. The client
                // itself is the sender.
                this.GetStickerCompleted(this, new GetStickerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/testprm", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string testprm(RequestParam prm) {
            // Same request path as GetSticker, but it takes a RequestParam and returns a string.
            object[] results = this.Invoke("testprm", new object[] {
                        prm});
            // A null first element passes through the string cast as null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void testprmAsync(RequestParam prm) {
            // Forwards with a null userState to the overload that does the work.
            this.testprmAsync(prm, null);
        }
        
        /// <remarks/>
        public void testprmAsync(RequestParam prm, object userState) {
            // Creates the testprm callback only when the field is still empty.
            if ((this.testprmOperationCompleted == null)) {
                this.testprmOperationCompleted = new System.Threading.SendOrPostCallback(this.OntestprmOperationCompleted);
            }
            this.InvokeAsync("testprm", new object[] {
                        prm}, this.testprmOperationCompleted, userState);
        }
        
        /// <summary>
        /// If testprmCompleted has no subscriber, the outcome of the call is discarded.
        /// </summary>
        private void OntestprmOperationCompleted(object arg) {
            if ((this.testprmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.testprmCompleted(this, new testprmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/test", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string test() {
            // Sends no parameters. Invoke still needs an array, and its length has to match the
            // empty parameter list, so an empty array is passed.
            object[] results = this.Invoke("test", new object[0]);
            // The string result is read from the first element, as in every other operation here.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void testAsync() {
            // Passing null selects the overload that takes userState, with no state attached.
            this.testAsync(null);
        }
        
        /// <remarks/>
        public void testAsync(object userState) {
            if ((this.testOperationCompleted == null)) {
                this.testOperationCompleted = new System.Threading.SendOrPostCallback(this.OntestOperationCompleted);
            }
            // Starts the call with the same empty argument array as the blocking version.
            this.InvokeAsync("test", new object[0], this.testOperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the library's completion args into testCompletedEventArgs only when a handler
        /// is attached.
        /// </summary>
        private void OntestOperationCompleted(object arg) {
            if ((this.testCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.testCompleted(this, new testCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDocToPrint", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetDocToPrint(RequestParam prm) {
            // Shares RequestParam with testprm but returns a Response object.
            object[] results = this.Invoke("GetDocToPrint", new object[] {
                        prm});
            // A missing return element leaves a null reference here instead of throwing.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public void GetDocToPrintAsync(RequestParam prm) {
            // Forwards with a null state object.
            this.GetDocToPrintAsync(prm, null);
        }
        
        /// <remarks/>
        public void GetDocToPrintAsync(RequestParam prm, object userState) {
            // Lazily creates the callback shared by all GetDocToPrint async calls.
            if ((this.GetDocToPrintOperationCompleted == null)) {
                this.GetDocToPrintOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocToPrintOperationCompleted);
            }
            // The single argument is wrapped in an array exactly as the blocking call wraps it.
            this.InvokeAsync("GetDocToPrint", new object[] {
                        prm}, this.GetDocToPrintOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetDocToPrintCompleted with the typed args, if anyone is listening.
        /// </summary>
        private void OnGetDocToPrintOperationCompleted(object arg) {
            if ((this.GetDocToPrintCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocToPrintCompleted(this, new GetDocToPrintCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPickupDocToPrint", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetPickupDocToPrint(PickupRequestParam prm) {
            // Takes a PickupRequestParam. The same parameter type is also used by the _FromHzm
            // variant, GetWorkStationList, GetStores and SendError.
            object[] results = this.Invoke("GetPickupDocToPrint", new object[] {
                        prm});
            // Casts the first element to a single Response.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        public void GetPickupDocToPrintAsync(PickupRequestParam prm) {
            // Forwards with a null state object.
            this.GetPickupDocToPrintAsync(prm, null);
        }
        
        /// <remarks/>
        public void GetPickupDocToPrintAsync(PickupRequestParam prm, object userState) {
            // Creates this operation's callback on first use.
            if ((this.GetPickupDocToPrintOperationCompleted == null)) {
                this.GetPickupDocToPrintOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPickupDocToPrintOperationCompleted);
            }
            this.InvokeAsync("GetPickupDocToPrint", new object[] {
                        prm}, this.GetPickupDocToPrintOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetPickupDocToPrintCompleted with the typed args, if subscribed.
        /// </summary>
        private void OnGetPickupDocToPrintOperationCompleted(object arg) {
            if ((this.GetPickupDocToPrintCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPickupDocToPrintCompleted(this, new GetPickupDocToPrintCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPickupDocToPrint_FromHzm", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response[] GetPickupDocToPrint_FromHzm(PickupRequestParam prm) {
            // Uses the same parameter type as GetPickupDocToPrint but a separate remote action
            // name.
            object[] results = this.Invoke("GetPickupDocToPrint_FromHzm", new object[] {
                        prm});
            // Unlike GetPickupDocToPrint, which returns one Response, this variant casts the first
            // result to an array of Response.
            return ((Response[])(results[0]));
        }
        
        /// <remarks/>
        public void GetPickupDocToPrint_FromHzmAsync(PickupRequestParam prm) {
            // Forwards with a null state object.
            this.GetPickupDocToPrint_FromHzmAsync(prm, null);
        }
        
        /// <remarks/>
        public void GetPickupDocToPrint_FromHzmAsync(PickupRequestParam prm, object userState) {
            // Creates the callback on first use; it is kept separate from the one for
            // GetPickupDocToPrint.
            if ((this.GetPickupDocToPrint_FromHzmOperationCompleted == null)) {
                this.GetPickupDocToPrint_FromHzmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPickupDocToPrint_FromHzmOperationCompleted);
            }
            this.InvokeAsync("GetPickupDocToPrint_FromHzm", new object[] {
                        prm}, this.GetPickupDocToPrint_FromHzmOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetPickupDocToPrint_FromHzmCompleted, whose args carry the array result.
        /// </summary>
        private void OnGetPickupDocToPrint_FromHzmOperationCompleted(object arg) {
            if ((this.GetPickupDocToPrint_FromHzmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPickupDocToPrint_FromHzmCompleted(this, new GetPickupDocToPrint_FromHzmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWorkStationList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WorkStation[] GetWorkStationList(PickupRequestParam prm) {
            // Sends a PickupRequestParam and expects a list of workstations in return.
            object[] results = this.Invoke("GetWorkStationList", new object[] {
                        prm});
            // Casts the first element to a WorkStation array.
            return ((WorkStation[])(results[0]));
        }
        
        /// <remarks/>
        public void GetWorkStationListAsync(PickupRequestParam prm) {
            // Forwards with a null state object.
            this.GetWorkStationListAsync(prm, null);
        }
        
        /// <remarks/>
        public void GetWorkStationListAsync(PickupRequestParam prm, object userState) {
            // Creates the callback on first use.
            if ((this.GetWorkStationListOperationCompleted == null)) {
                this.GetWorkStationListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWorkStationListOperationCompleted);
            }
            this.InvokeAsync("GetWorkStationList", new object[] {
                        prm}, this.GetWorkStationListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetWorkStationListCompleted if subscribed.
        /// </summary>
        private void OnGetWorkStationListOperationCompleted(object arg) {
            if ((this.GetWorkStationListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWorkStationListCompleted(this, new GetWorkStationListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStoreList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StoreCompany[] GetStoreList(SnifStoreRequestParam prm) {
            // This is the first of the operations that take a SnifStoreRequestParam; GetSnifList,
            // GetCompanyList and GetWorkers take the same type.
            object[] results = this.Invoke("GetStoreList", new object[] {
                        prm});
            // Casts the first element to a StoreCompany array.
            return ((StoreCompany[])(results[0]));
        }
        
        /// <remarks/>
        public void GetStoreListAsync(SnifStoreRequestParam prm) {
            // Forwards with a null state object.
            this.GetStoreListAsync(prm, null);
        }
        
        /// <remarks/>
        public void GetStoreListAsync(SnifStoreRequestParam prm, object userState) {
            // Creates the callback on first use.
            if ((this.GetStoreListOperationCompleted == null)) {
                this.GetStoreListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStoreListOperationCompleted);
            }
            this.InvokeAsync("GetStoreList", new object[] {
                        prm}, this.GetStoreListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetStoreListCompleted if subscribed.
        /// </summary>
        private void OnGetStoreListOperationCompleted(object arg) {
            if ((this.GetStoreListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStoreListCompleted(this, new GetStoreListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSnifList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SnifCompany[] GetSnifList(SnifStoreRequestParam prm) {
            // Same request type as GetStoreList, but a different action, and it returns
            // SnifCompany items.
            object[] results = this.Invoke("GetSnifList", new object[] {
                        prm});
            // Casts the first element to a SnifCompany array.
            return ((SnifCompany[])(results[0]));
        }
        
        /// <remarks/>
        public void GetSnifListAsync(SnifStoreRequestParam prm) {
            // Forwards with a null state object.
            this.GetSnifListAsync(prm, null);
        }
        
        /// <remarks/>
        public void GetSnifListAsync(SnifStoreRequestParam prm, object userState) {
            // Creates the callback on first use.
            if ((this.GetSnifListOperationCompleted == null)) {
                this.GetSnifListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSnifListOperationCompleted);
            }
            this.InvokeAsync("GetSnifList", new object[] {
                        prm}, this.GetSnifListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetSnifListCompleted if subscribed.
        /// </summary>
        private void OnGetSnifListOperationCompleted(object arg) {
            if ((this.GetSnifListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSnifListCompleted(this, new GetSnifListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCompanyList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Company[] GetCompanyList(SnifStoreRequestParam prm) {
            // Same request type again, returning Company items.
            object[] results = this.Invoke("GetCompanyList", new object[] {
                        prm});
            // Casts the first element to a Company array.
            return ((Company[])(results[0]));
        }
        
        /// <remarks/>
        public void GetCompanyListAsync(SnifStoreRequestParam prm) {
            // Forwards with a null state object.
            this.GetCompanyListAsync(prm, null);
        }
        
        /// <remarks/>
        public void GetCompanyListAsync(SnifStoreRequestParam prm, object userState) {
            // Creates the callback on first use.
            if ((this.GetCompanyListOperationCompleted == null)) {
                this.GetCompanyListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCompanyListOperationCompleted);
            }
            this.InvokeAsync("GetCompanyList", new object[] {
                        prm}, this.GetCompanyListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetCompanyListCompleted if subscribed.
        /// </summary>
        private void OnGetCompanyListOperationCompleted(object arg) {
            if ((this.GetCompanyListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCompanyListCompleted(this, new GetCompanyListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStores", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Store[] GetStores(PickupRequestParam prm, int[] StoresC) {
            // Sends two values. The array order, prm and then StoresC, matches the signature,
            // which Invoke relies on because it serializes by position.
            object[] results = this.Invoke("GetStores", new object[] {
                        prm,
                        StoresC});
            // Casts the first element to a Store array.
            return ((Store[])(results[0]));
        }
        
        /// <remarks/>
        public void GetStoresAsync(PickupRequestParam prm, int[] StoresC) {
            // Forwards both arguments together with a null state.
            this.GetStoresAsync(prm, StoresC, null);
        }
        
        /// <remarks/>
        public void GetStoresAsync(PickupRequestParam prm, int[] StoresC, object userState) {
            // Creates the callback on first use.
            if ((this.GetStoresOperationCompleted == null)) {
                this.GetStoresOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStoresOperationCompleted);
            }
            // Uses the same two-element order as the blocking call.
            this.InvokeAsync("GetStores", new object[] {
                        prm,
                        StoresC}, this.GetStoresOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetStoresCompleted if subscribed.
        /// </summary>
        private void OnGetStoresOperationCompleted(object arg) {
            if ((this.GetStoresCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStoresCompleted(this, new GetStoresCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWorkers", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Worker[] GetWorkers(SnifStoreRequestParam prm) {
            // Sends a SnifStoreRequestParam and expects a list of workers.
            object[] results = this.Invoke("GetWorkers", new object[] {
                        prm});
            // Casts the first element to a Worker array.
            return ((Worker[])(results[0]));
        }
        
        /// <remarks/>
        public void GetWorkersAsync(SnifStoreRequestParam prm) {
            // Forwards with a null state object.
            this.GetWorkersAsync(prm, null);
        }
        
        /// <remarks/>
        public void GetWorkersAsync(SnifStoreRequestParam prm, object userState) {
            // Creates the callback on first use.
            if ((this.GetWorkersOperationCompleted == null)) {
                this.GetWorkersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWorkersOperationCompleted);
            }
            this.InvokeAsync("GetWorkers", new object[] {
                        prm}, this.GetWorkersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetWorkersCompleted if subscribed.
        /// </summary>
        private void OnGetWorkersOperationCompleted(object arg) {
            if ((this.GetWorkersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWorkersCompleted(this, new GetWorkersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAreaList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Area[] GetAreaList(BaseParam prm) {
            // The only operation in this class that takes a BaseParam.
            object[] results = this.Invoke("GetAreaList", new object[] {
                        prm});
            // Casts the first element to an Area array.
            return ((Area[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAreaListAsync(BaseParam prm) {
            // Forwards with a null state object.
            this.GetAreaListAsync(prm, null);
        }
        
        /// <remarks/>
        public void GetAreaListAsync(BaseParam prm, object userState) {
            // Creates the callback on first use.
            if ((this.GetAreaListOperationCompleted == null)) {
                this.GetAreaListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAreaListOperationCompleted);
            }
            this.InvokeAsync("GetAreaList", new object[] {
                        prm}, this.GetAreaListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetAreaListCompleted if subscribed.
        /// </summary>
        private void OnGetAreaListOperationCompleted(object arg) {
            if ((this.GetAreaListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAreaListCompleted(this, new GetAreaListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SendError", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SendError(PickupRequestParam prm, string StrErr) {
            // Sends prm and then StrErr, in signature order.
            object[] results = this.Invoke("SendError", new object[] {
                        prm,
                        StrErr});
            // This is an unboxing cast, so a null first element would throw NullReferenceException
            // here, whereas the reference-type casts elsewhere let null pass through.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SendErrorAsync(PickupRequestParam prm, string StrErr) {
            // Forwards both arguments together with a null state.
            this.SendErrorAsync(prm, StrErr, null);
        }
        
        /// <remarks/>
        public void SendErrorAsync(PickupRequestParam prm, string StrErr, object userState) {
            // Creates the callback on first use.
            if ((this.SendErrorOperationCompleted == null)) {
                this.SendErrorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendErrorOperationCompleted);
            }
            // Uses the same two-element order as the blocking call.
            this.InvokeAsync("SendError", new object[] {
                        prm,
                        StrErr}, this.SendErrorOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SendErrorCompleted if subscribed.
        /// </summary>
        private void OnSendErrorOperationCompleted(object arg) {
            if ((this.SendErrorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendErrorCompleted(this, new SendErrorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Chk_LoginKod", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Result Chk_LoginKod(string LoginKod) {
            // Sends a plain string rather than a param object.
            object[] results = this.Invoke("Chk_LoginKod", new object[] {
                        LoginKod});
            // Casts the first element to a Result.
            return ((Result)(results[0]));
        }
        
        /// <remarks/>
        public void Chk_LoginKodAsync(string LoginKod) {
            // Forwards with a null state object.
            this.Chk_LoginKodAsync(LoginKod, null);
        }
        
        /// <remarks/>
        public void Chk_LoginKodAsync(string LoginKod, object userState) {
            // Creates the callback on first use.
            if ((this.Chk_LoginKodOperationCompleted == null)) {
                this.Chk_LoginKodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChk_LoginKodOperationCompleted);
            }
            this.InvokeAsync("Chk_LoginKod", new object[] {
                        LoginKod}, this.Chk_LoginKodOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises Chk_LoginKodCompleted if subscribed.
        /// </summary>
        private void OnChk_LoginKodOperationCompleted(object arg) {
            if ((this.Chk_LoginKodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Chk_LoginKodCompleted(this, new Chk_LoginKodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DelMobile_PrintServer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Result DelMobile_PrintServer(string Odbc, int SwSQL, string Counter, string MishtachCounter) {
            // Sends four values in signature order, with SwSQL boxed as an int inside the object
            // array.
            object[] results = this.Invoke("DelMobile_PrintServer", new object[] {
                        Odbc,
                        SwSQL,
                        Counter,
                        MishtachCounter});
            // Casts the first element to a Result.
            return ((Result)(results[0]));
        }
        
        /// <remarks/>
        public void DelMobile_PrintServerAsync(string Odbc, int SwSQL, string Counter, string MishtachCounter) {
            // Forwards all four arguments together with a null state.
            this.DelMobile_PrintServerAsync(Odbc, SwSQL, Counter, MishtachCounter, null);
        }
        
        /// <remarks/>
        public void DelMobile_PrintServerAsync(string Odbc, int SwSQL, string Counter, string MishtachCounter, object userState) {
            // Creates the callback on first use.
            if ((this.DelMobile_PrintServerOperationCompleted == null)) {
                this.DelMobile_PrintServerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDelMobile_PrintServerOperationCompleted);
            }
            // Uses the same four-element order as the blocking call.
            this.InvokeAsync("DelMobile_PrintServer", new object[] {
                        Odbc,
                        SwSQL,
                        Counter,
                        MishtachCounter}, this.DelMobile_PrintServerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DelMobile_PrintServerCompleted if subscribed.
        /// </summary>
        private void OnDelMobile_PrintServerOperationCompleted(object arg) {
            if ((this.DelMobile_PrintServerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DelMobile_PrintServerCompleted(this, new DelMobile_PrintServerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Likut_PrintServer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Result Likut_PrintServer(string Odbc, int SwSQL, string Counter) {
            // Sends the same first three values as DelMobile_PrintServer, without MishtachCounter.
            object[] results = this.Invoke("Likut_PrintServer", new object[] {
                        Odbc,
                        SwSQL,
                        Counter});
            // Casts the first element to a Result.
            return ((Result)(results[0]));
        }
        
        /// <remarks/>
        public void Likut_PrintServerAsync(string Odbc, int SwSQL, string Counter) {
            // Forwards all three arguments together with a null state.
            this.Likut_PrintServerAsync(Odbc, SwSQL, Counter, null);
        }
        
        /// <remarks/>
        public void Likut_PrintServerAsync(string Odbc, int SwSQL, string Counter, object userState) {
            // Creates the callback on first use.
            if ((this.Likut_PrintServerOperationCompleted == null)) {
                this.Likut_PrintServerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLikut_PrintServerOperationCompleted);
            }
            // Uses the same three-element order as the blocking call.
            this.InvokeAsync("Likut_PrintServer", new object[] {
                        Odbc,
                        SwSQL,
                        Counter}, this.Likut_PrintServerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises Likut_PrintServerCompleted if subscribed.
        /// </summary>
        private void OnLikut_PrintServerOperationCompleted(object arg) {
            if ((this.Likut_PrintServerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Likut_PrintServerCompleted(this, new Likut_PrintServerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoginMac", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LoginMac_N[] LoginMac(string Mac, string LoginLk, string Version) {
            // Sends three strings, Mac, LoginLk and Version, in signature order.
            object[] results = this.Invoke("LoginMac", new object[] {
                        Mac,
                        LoginLk,
                        Version});
            // Casts the first element to a LoginMac_N array.
            return ((LoginMac_N[])(results[0]));
        }
        
        /// <remarks/>
        public void LoginMacAsync(string Mac, string LoginLk, string Version) {
            // Forwards all three arguments together with a null state.
            this.LoginMacAsync(Mac, LoginLk, Version, null);
        }
        
        /// <remarks/>
        public void LoginMacAsync(string Mac, string LoginLk, string Version, object userState) {
            // Creates the callback on first use.
            if ((this.LoginMacOperationCompleted == null)) {
                this.LoginMacOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginMacOperationCompleted);
            }
            // Uses the same three-element order as the blocking call.
            this.InvokeAsync("LoginMac", new object[] {
                        Mac,
                        LoginLk,
                        Version}, this.LoginMacOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises LoginMacCompleted if subscribed.
        /// </summary>
        private void OnLoginMacOperationCompleted(object arg) {
            if ((this.LoginMacCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginMacCompleted(this, new LoginMacCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            // Hides the base method but only forwards to it. The pending call that was started
            // with the same userState object is stopped, and its completed event reports
            // Cancelled.
            base.CancelAsync(userState);
        }
        
        /// <summary>
        /// Decides whether a URL is local purely from its text: the host must be named localhost,
        /// compared without regard to case, and the port must be 1024 or above.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            // A null or empty string is not local. This keeps the constructor's first Url
            // assignment from touching credentials while base.Url is still unset.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // A non-empty string that is not an absolute URI makes the Uri constructor throw
            // UriFormatException, which then propagates out of the Url setter or the constructor.
            System.Uri wsUri = new System.Uri(url);
            // Uri.Port supplies the scheme's default port when none is written, so localhost over
            // plain http reads as port 80 and is not local. A numeric loopback address is not
            // local either, because only the host name text is compared.
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            // Any other host, or localhost on a port below 1024, ends up here.
            return false;
        }
    }
}
