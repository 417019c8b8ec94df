namespace eTrialUpdateApplication.PRINONEX_WEB {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="RegistrationSoap", Namespace="http://prinonex.example/")]
    public class Registration : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback Get_UserDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback Is_Allow_For_RegistrationOperationCompleted;
        
        private System.Threading.SendOrPostCallback Is_FirstTime_RegOperationCompleted;
        
        private System.Threading.SendOrPostCallback Save_User_Header_Detail_RecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback Save_User_Detail_RecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback Save_Trial_RecordsOperationCompleted;
        
        private System.Threading.SendOrPostCallback Update_Trial_CounterOperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_LatestUpdatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_LatestUpdates_NewOperationCompleted;
        
        private System.Threading.SendOrPostCallback Save_Licensed_User_Update_Check_DetailOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public Registration() {
            this.Url = global::eTrialUpdateApplication.Properties.Settings.Default.eUpdateApplication_PRINONEX_WEB_Registration;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event Get_UserDetailCompletedEventHandler Get_UserDetailCompleted;
        
        /// <remarks/>
        public event Is_Allow_For_RegistrationCompletedEventHandler Is_Allow_For_RegistrationCompleted;
        
        /// <remarks/>
        public event Is_FirstTime_RegCompletedEventHandler Is_FirstTime_RegCompleted;
        
        /// <remarks/>
        public event Save_User_Header_Detail_RecordCompletedEventHandler Save_User_Header_Detail_RecordCompleted;
        
        /// <remarks/>
        public event Save_User_Detail_RecordCompletedEventHandler Save_User_Detail_RecordCompleted;
        
        /// <remarks/>
        public event Save_Trial_RecordsCompletedEventHandler Save_Trial_RecordsCompleted;
        
        /// <remarks/>
        public event Update_Trial_CounterCompletedEventHandler Update_Trial_CounterCompleted;
        
        /// <remarks/>
        public event Get_LatestUpdatesCompletedEventHandler Get_LatestUpdatesCompleted;
        
        /// <remarks/>
        public event Get_LatestUpdates_NewCompletedEventHandler Get_LatestUpdates_NewCompleted;
        
        /// <remarks/>
        public event Save_Licensed_User_Update_Check_DetailCompletedEventHandler Save_Licensed_User_Update_Check_DetailCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://prinonex.example/Get_UserDetail", RequestNamespace="http://prinonex.example/", ResponseNamespace="http://prinonex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Get_UserDetail(string SERIAL_NO, out string LICENSEE_NAME, out string LICENSEE_COMPANY_NAME, out string LICENSEE_EMAIL, out string LICENSEE_MOBILE) {
            object[] results = this.Invoke("Get_UserDetail", new object[] {
                        SERIAL_NO});
            LICENSEE_NAME = ((string)(results[1]));
            LICENSEE_COMPANY_NAME = ((string)(results[2]));
            LICENSEE_EMAIL = ((string)(results[3]));
            LICENSEE_MOBILE = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void Get_UserDetailAsync(string SERIAL_NO) {
            this.Get_UserDetailAsync(SERIAL_NO, null);
        }
        
        /// <remarks/>
        public void Get_UserDetailAsync(string SERIAL_NO, object userState) {
            if ((this.Get_UserDetailOperationCompleted == null)) {
                this.Get_UserDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_UserDetailOperationCompleted);
            }
            this.InvokeAsync("Get_UserDetail", new object[] {
                        SERIAL_NO}, this.Get_UserDetailOperationCompleted, userState);
        }
        
        private void OnGet_UserDetailOperationCompleted(object arg) {
            if ((this.Get_UserDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_UserDetailCompleted(this, new Get_UserDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://prinonex.example/Is_Allow_For_Registration", RequestNamespace="http://prinonex.example/", ResponseNamespace="http://prinonex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Is_Allow_For_Registration(string SERIAL_NO, string FINANCIAL_YEAR, string CONFIG_NO, out int InstallType) {
            object[] results = this.Invoke("Is_Allow_For_Registration", new object[] {
                        SERIAL_NO,
                        FINANCIAL_YEAR,
                        CONFIG_NO});
            InstallType = ((int)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void Is_Allow_For_RegistrationAsync(string SERIAL_NO, string FINANCIAL_YEAR, string CONFIG_NO) {
            this.Is_Allow_For_RegistrationAsync(SERIAL_NO, FINANCIAL_YEAR, CONFIG_NO, null);
        }
        
        /// <remarks/>
        public void Is_Allow_For_RegistrationAsync(string SERIAL_NO, string FINANCIAL_YEAR, string CONFIG_NO, object userState) {
            if ((this.Is_Allow_For_RegistrationOperationCompleted == null)) {
                this.Is_Allow_For_RegistrationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIs_Allow_For_RegistrationOperationCompleted);
            }
            this.InvokeAsync("Is_Allow_For_Registration", new object[] {
                        SERIAL_NO,
                        FINANCIAL_YEAR,
                        CONFIG_NO}, this.Is_Allow_For_RegistrationOperationCompleted, userState);
        }
        
        private void OnIs_Allow_For_RegistrationOperationCompleted(object arg) {
            if ((this.Is_Allow_For_RegistrationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Is_Allow_For_RegistrationCompleted(this, new Is_Allow_For_RegistrationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://prinonex.example/Is_FirstTime_Reg", RequestNamespace="http://prinonex.example/", ResponseNamespace="http://prinonex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Is_FirstTime_Reg(string SERIALNO) {
            object[] results = this.Invoke("Is_FirstTime_Reg", new object[] {
                        SERIALNO});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void Is_FirstTime_RegAsync(string SERIALNO) {
            this.Is_FirstTime_RegAsync(SERIALNO, null);
        }
        
        /// <remarks/>
        public void Is_FirstTime_RegAsync(string SERIALNO, object userState) {
            if ((this.Is_FirstTime_RegOperationCompleted == null)) {
                this.Is_FirstTime_RegOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIs_FirstTime_RegOperationCompleted);
            }
            this.InvokeAsync("Is_FirstTime_Reg", new object[] {
                        SERIALNO}, this.Is_FirstTime_RegOperationCompleted, userState);
        }
        
        private void OnIs_FirstTime_RegOperationCompleted(object arg) {
            if ((this.Is_FirstTime_RegCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Is_FirstTime_RegCompleted(this, new Is_FirstTime_RegCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://prinonex.example/Save_User_Header_Detail_Record", RequestNamespace="http://prinonex.example/", ResponseNamespace="http://prinonex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Save_User_Header_Detail_Record(string SERIAL_NO, string CONFIG_NO, string VERSION, int InstallType, string LICENSEE_NAME, string LICENSEE_COMPANY_NAME, string LICENSEE_EMAIL, string LICENSEE_MOBILE, string LICENSEE_PHONE, string LICENSEE_FAX, string LICENSEE_ADD, string LICENSEE_CITY, string LICENSEE_STATE, string LICENSEE_PIN, out string ACTIVATION_NO) {
            object[] results = this.Invoke("Save_User_Header_Detail_Record", new object[] {
                        SERIAL_NO,
                        CONFIG_NO,
                        VERSION,
                        InstallType,
                        LICENSEE_NAME,
                        LICENSEE_COMPANY_NAME,
                        LICENSEE_EMAIL,
                        LICENSEE_MOBILE,
                        LICENSEE_PHONE,
                        LICENSEE_FAX,
                        LICENSEE_ADD,
                        LICENSEE_CITY,
                        LICENSEE_STATE,
                        LICENSEE_PIN});
            ACTIVATION_NO = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void Save_User_Header_Detail_RecordAsync(string SERIAL_NO, string CONFIG_NO, string VERSION, int InstallType, string LICENSEE_NAME, string LICENSEE_COMPANY_NAME, string LICENSEE_EMAIL, string LICENSEE_MOBILE, string LICENSEE_PHONE, string LICENSEE_FAX, string LICENSEE_ADD, string LICENSEE_CITY, string LICENSEE_STATE, string LICENSEE_PIN) {
            this.Save_User_Header_Detail_RecordAsync(SERIAL_NO, CONFIG_NO, VERSION, InstallType, LICENSEE_NAME, LICENSEE_COMPANY_NAME, LICENSEE_EMAIL, LICENSEE_MOBILE, LICENSEE_PHONE, LICENSEE_FAX, LICENSEE_ADD, LICENSEE_CITY, LICENSEE_STATE, LICENSEE_PIN, null);
        }
        
        /// <remarks/>
        public void Save_User_Header_Detail_RecordAsync(string SERIAL_NO, string CONFIG_NO, string VERSION, int InstallType, string LICENSEE_NAME, string LICENSEE_COMPANY_NAME, string LICENSEE_EMAIL, string LICENSEE_MOBILE, string LICENSEE_PHONE, string LICENSEE_FAX, string LICENSEE_ADD, string LICENSEE_CITY, string LICENSEE_STATE, string LICENSEE_PIN, object userState) {
            if ((this.Save_User_Header_Detail_RecordOperationCompleted == null)) {
                this.Save_User_Header_Detail_RecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSave_User_Header_Detail_RecordOperationCompleted);
            }
            this.InvokeAsync("Save_User_Header_Detail_Record", new object[] {
                        SERIAL_NO,
                        CONFIG_NO,
                        VERSION,
                        InstallType,
                        LICENSEE_NAME,
                        LICENSEE_COMPANY_NAME,
                        LICENSEE_EMAIL,
                        LICENSEE_MOBILE,
                        LICENSEE_PHONE,
                        LICENSEE_FAX,
                        LICENSEE_ADD,
                        LICENSEE_CITY,
                        LICENSEE_STATE,
                        LICENSEE_PIN}, this.Save_User_Header_Detail_RecordOperationCompleted, userState);
        }
        
        private void OnSave_User_Header_Detail_RecordOperationCompleted(object arg) {
            if ((this.Save_User_Header_Detail_RecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Save_User_Header_Detail_RecordCompleted(this, new Save_User_Header_Detail_RecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://prinonex.example/Save_User_Detail_Record", RequestNamespace="http://prinonex.example/", ResponseNamespace="http://prinonex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Save_User_Detail_Record(string SERIAL_NO, string CONFIG_NO, string VERSION, int InstallType, out string ACTIVATION_NO) {
            object[] results = this.Invoke("Save_User_Detail_Record", new object[] {
                        SERIAL_NO,
                        CONFIG_NO,
                        VERSION,
                        InstallType});
            ACTIVATION_NO = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void Save_User_Detail_RecordAsync(string SERIAL_NO, string CONFIG_NO, string VERSION, int InstallType) {
            this.Save_User_Detail_RecordAsync(SERIAL_NO, CONFIG_NO, VERSION, InstallType, null);
        }
        
        /// <remarks/>
        public void Save_User_Detail_RecordAsync(string SERIAL_NO, string CONFIG_NO, string VERSION, int InstallType, object userState) {
            if ((this.Save_User_Detail_RecordOperationCompleted == null)) {
                this.Save_User_Detail_RecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSave_User_Detail_RecordOperationCompleted);
            }
            this.InvokeAsync("Save_User_Detail_Record", new object[] {
                        SERIAL_NO,
                        CONFIG_NO,
                        VERSION,
                        InstallType}, this.Save_User_Detail_RecordOperationCompleted, userState);
        }
        
        private void OnSave_User_Detail_RecordOperationCompleted(object arg) {
            if ((this.Save_User_Detail_RecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Save_User_Detail_RecordCompleted(this, new Save_User_Detail_RecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://prinonex.example/Save_Trial_Records", RequestNamespace="http://prinonex.example/", ResponseNamespace="http://prinonex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Save_Trial_Records(int TRIAL_CD_SERIAL_NO, string TRIAL_NAME, string TRIAL_COMPANY_NAME, string TRIAL_EMAIL, string TRIAL_MOBILE, string TRIAL_PHONE, string TRIAL_FAX, string TRIAL_ADD, string TRIAL_CITY, string TRIAL_STATE, string TRIAL_PIN) {
            object[] results = this.Invoke("Save_Trial_Records", new object[] {
                        TRIAL_CD_SERIAL_NO,
                        TRIAL_NAME,
                        TRIAL_COMPANY_NAME,
                        TRIAL_EMAIL,
                        TRIAL_MOBILE,
                        TRIAL_PHONE,
                        TRIAL_FAX,
                        TRIAL_ADD,
                        TRIAL_CITY,
                        TRIAL_STATE,
                        TRIAL_PIN});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void Save_Trial_RecordsAsync(int TRIAL_CD_SERIAL_NO, string TRIAL_NAME, string TRIAL_COMPANY_NAME, string TRIAL_EMAIL, string TRIAL_MOBILE, string TRIAL_PHONE, string TRIAL_FAX, string TRIAL_ADD, string TRIAL_CITY, string TRIAL_STATE, string TRIAL_PIN) {
            this.Save_Trial_RecordsAsync(TRIAL_CD_SERIAL_NO, TRIAL_NAME, TRIAL_COMPANY_NAME, TRIAL_EMAIL, TRIAL_MOBILE, TRIAL_PHONE, TRIAL_FAX, TRIAL_ADD, TRIAL_CITY, TRIAL_STATE, TRIAL_PIN, null);
        }
        
        /// <remarks/>
        public void Save_Trial_RecordsAsync(int TRIAL_CD_SERIAL_NO, string TRIAL_NAME, string TRIAL_COMPANY_NAME, string TRIAL_EMAIL, string TRIAL_MOBILE, string TRIAL_PHONE, string TRIAL_FAX, string TRIAL_ADD, string TRIAL_CITY, string TRIAL_STATE, string TRIAL_PIN, object userState) {
            if ((this.Save_Trial_RecordsOperationCompleted == null)) {
                this.Save_Trial_RecordsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSave_Trial_RecordsOperationCompleted);
            }
            this.InvokeAsync("Save_Trial_Records", new object[] {
                        TRIAL_CD_SERIAL_NO,
                        TRIAL_NAME,
                        TRIAL_COMPANY_NAME,
                        TRIAL_EMAIL,
                        TRIAL_MOBILE,
                        TRIAL_PHONE,
                        TRIAL_FAX,
                        TRIAL_ADD,
                        TRIAL_CITY,
                        TRIAL_STATE,
                        TRIAL_PIN}, this.Save_Trial_RecordsOperationCompleted, userState);
        }
        
        private void OnSave_Trial_RecordsOperationCompleted(object arg) {
            if ((this.Save_Trial_RecordsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Save_Trial_RecordsCompleted(this, new Save_Trial_RecordsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://prinonex.example/Update_Trial_Counter", RequestNamespace="http://prinonex.example/", ResponseNamespace="http://prinonex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Update_Trial_Counter(int TRIAL_SERIAL_NO) {
            this.Invoke("Update_Trial_Counter", new object[] {
                        TRIAL_SERIAL_NO});
        }
        
        /// <remarks/>
        public void Update_Trial_CounterAsync(int TRIAL_SERIAL_NO) {
            this.Update_Trial_CounterAsync(TRIAL_SERIAL_NO, null);
        }
        
        /// <remarks/>
        public void Update_Trial_CounterAsync(int TRIAL_SERIAL_NO, object userState) {
            if ((this.Update_Trial_CounterOperationCompleted == null)) {
                this.Update_Trial_CounterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdate_Trial_CounterOperationCompleted);
            }
            this.InvokeAsync("Update_Trial_Counter", new object[] {
                        TRIAL_SERIAL_NO}, this.Update_Trial_CounterOperationCompleted, userState);
        }
        
        private void OnUpdate_Trial_CounterOperationCompleted(object arg) {
            if ((this.Update_Trial_CounterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Update_Trial_CounterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://prinonex.example/Get_LatestUpdates", RequestNamespace="http://prinonex.example/", ResponseNamespace="http://prinonex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public double Get_LatestUpdates(int VERSION_TYPE, string FINANCIAL_YEAR) {
            object[] results = this.Invoke("Get_LatestUpdates", new object[] {
                        VERSION_TYPE,
                        FINANCIAL_YEAR});
            return ((double)(results[0]));
        }
        
        /// <remarks/>
        public void Get_LatestUpdatesAsync(int VERSION_TYPE, string FINANCIAL_YEAR) {
            this.Get_LatestUpdatesAsync(VERSION_TYPE, FINANCIAL_YEAR, null);
        }
        
        /// <remarks/>
        public void Get_LatestUpdatesAsync(int VERSION_TYPE, string FINANCIAL_YEAR, object userState) {
            if ((this.Get_LatestUpdatesOperationCompleted == null)) {
                this.Get_LatestUpdatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_LatestUpdatesOperationCompleted);
            }
            this.InvokeAsync("Get_LatestUpdates", new object[] {
                        VERSION_TYPE,
                        FINANCIAL_YEAR}, this.Get_LatestUpdatesOperationCompleted, userState);
        }
        
        private void OnGet_LatestUpdatesOperationCompleted(object arg) {
            if ((this.Get_LatestUpdatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_LatestUpdatesCompleted(this, new Get_LatestUpdatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://prinonex.example/Get_LatestUpdates_New", RequestNamespace="http://prinonex.example/", ResponseNamespace="http://prinonex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public double Get_LatestUpdates_New(int PACKAGE_TYPE, string FINANCIAL_YEAR, out int UPDATE_PROCESS_FLAG, out int INACTIVE_FLAG) {
            object[] results = this.Invoke("Get_LatestUpdates_New", new object[] {
                        PACKAGE_TYPE,
                        FINANCIAL_YEAR});
            UPDATE_PROCESS_FLAG = ((int)(results[1]));
            INACTIVE_FLAG = ((int)(results[2]));
            return ((double)(results[0]));
        }
        
        /// <remarks/>
        public void Get_LatestUpdates_NewAsync(int PACKAGE_TYPE, string FINANCIAL_YEAR) {
            this.Get_LatestUpdates_NewAsync(PACKAGE_TYPE, FINANCIAL_YEAR, null);
        }
        
        /// <remarks/>
        public void Get_LatestUpdates_NewAsync(int PACKAGE_TYPE, string FINANCIAL_YEAR, object userState) {
            if ((this.Get_LatestUpdates_NewOperationCompleted == null)) {
                this.Get_LatestUpdates_NewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_LatestUpdates_NewOperationCompleted);
            }
            this.InvokeAsync("Get_LatestUpdates_New", new object[] {
                        PACKAGE_TYPE,
                        FINANCIAL_YEAR}, this.Get_LatestUpdates_NewOperationCompleted, userState);
        }
        
        private void OnGet_LatestUpdates_NewOperationCompleted(object arg) {
            if ((this.Get_LatestUpdates_NewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_LatestUpdates_NewCompleted(this, new Get_LatestUpdates_NewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://prinonex.example/Save_Licensed_User_Update_Check_Detail", RequestNamespace="http://prinonex.example/", ResponseNamespace="http://prinonex.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Save_Licensed_User_Update_Check_Detail(char CHECK_UPDATE_FLAG, string SERIAL_NUMBER, double USER_VERISON_NUMBER, double CURRENT_VERISON_NUMBER) {
            this.Invoke("Save_Licensed_User_Update_Check_Detail", new object[] {
                        CHECK_UPDATE_FLAG,
                        SERIAL_NUMBER,
                        USER_VERISON_NUMBER,
                        CURRENT_VERISON_NUMBER});
        }
        
        /// <remarks/>
        public void Save_Licensed_User_Update_Check_DetailAsync(char CHECK_UPDATE_FLAG, string SERIAL_NUMBER, double USER_VERISON_NUMBER, double CURRENT_VERISON_NUMBER) {
            this.Save_Licensed_User_Update_Check_DetailAsync(CHECK_UPDATE_FLAG, SERIAL_NUMBER, USER_VERISON_NUMBER, CURRENT_VERISON_NUMBER, null);
        }
        
        /// <remarks/>
        public void Save_Licensed_User_Update_Check_DetailAsync(char CHECK_UPDATE_FLAG, string SERIAL_NUMBER, double USER_VERISON_NUMBER, double CURRENT_VERISON_NUMBER, object userState) {
            if ((this.Save_Licensed_User_Update_Check_DetailOperationCompleted == null)) {
                this.Save_Licensed_User_Update_Check_DetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSave_Licensed_User_Update_Check_DetailOperationCompleted);
            }
            this.InvokeAsync("Save_Licensed_User_Update_Check_Detail", new object[] {
                        CHECK_UPDATE_FLAG,
                        SERIAL_NUMBER,
                        USER_VERISON_NUMBER,
                        CURRENT_VERISON_NUMBER}, this.Save_Licensed_User_Update_Check_DetailOperationCompleted, userState);
        }
        
        private void OnSave_Licensed_User_Update_Check_DetailOperationCompleted(object arg) {
            if ((this.Save_Licensed_User_Update_Check_DetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Save_Licensed_User_Update_Check_DetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
