/*
 * Carries the outcome of each asynchronous web-service call to the caller's completed event. The
 * proxy builds one of these argument objects from the call's result array, its exception, its
 * cancel flag and the caller's state object, and then invokes the matching handler delegate. Every
 * Result getter first calls RaiseExceptionIfNecessary, so reading Result after a failed or
 * cancelled call throws instead of returning a value; handlers should check Error and Cancelled
 * first. Result then unboxes the first array element as a bool or a double. Operations that return
 * nothing use plain AsyncCompletedEventArgs instead of a class of their own.
 */
namespace eTrialUpdateApplication.PRINONEX_WEB {
    // The delegate and result types of the Registration proxy in PRINONEX_WEB.Reference.cs.

    public delegate void Get_UserDetailCompletedEventHandler(object sender, Get_UserDetailCompletedEventArgs e);

    public partial class Get_UserDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the reply values as the proxy passed them; only index 0 is ever read, and it is
        /// not read when the call failed or was cancelled.
        /// </summary>
        private object[] results;
        /// <summary>
        /// Internal, so only code in this assembly builds it; the error, cancel flag and user state
        /// go to AsyncCompletedEventArgs, which exposes them as Error, Cancelled and UserState.
        /// </summary>
        internal Get_UserDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get {
                // Throws InvalidOperationException when the call was cancelled, or
                // TargetInvocationException wrapping Error when it failed, before the array is
                // touched.
                this.RaiseExceptionIfNecessary();
                // An unboxing cast: a null element throws NullReferenceException, and any boxed
                // type other than bool throws InvalidCastException.
                return ((bool)(this.results[0]));
            }
        }
    }

    public delegate void Is_Allow_For_RegistrationCompletedEventHandler(object sender, Is_Allow_For_RegistrationCompletedEventArgs e);

    public partial class Is_Allow_For_RegistrationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Is_Allow_For_RegistrationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    public delegate void Is_FirstTime_RegCompletedEventHandler(object sender, Is_FirstTime_RegCompletedEventArgs e);

    public partial class Is_FirstTime_RegCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Is_FirstTime_RegCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    public delegate void Save_User_Header_Detail_RecordCompletedEventHandler(object sender, Save_User_Header_Detail_RecordCompletedEventArgs e);

    public partial class Save_User_Header_Detail_RecordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Save_User_Header_Detail_RecordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    public delegate void Save_User_Detail_RecordCompletedEventHandler(object sender, Save_User_Detail_RecordCompletedEventArgs e);

    public partial class Save_User_Detail_RecordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Save_User_Detail_RecordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    public delegate void Save_Trial_RecordsCompletedEventHandler(object sender, Save_Trial_RecordsCompletedEventArgs e);

    public partial class Save_Trial_RecordsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Save_Trial_RecordsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Update_Trial_Counter returns nothing, so its handler gets the base arguments, with no
    /// Result, only Error, Cancelled and UserState.
    /// </summary>
    public delegate void Update_Trial_CounterCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void Get_LatestUpdatesCompletedEventHandler(object sender, Get_LatestUpdatesCompletedEventArgs e);

    public partial class Get_LatestUpdatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Get_LatestUpdatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public double Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxing needs an exact double: a boxed int 3 throws InvalidCastException, while
                // a boxed 3.0 returns 3.0.
                return ((double)(this.results[0]));
            }
        }
    }

    public delegate void Get_LatestUpdates_NewCompletedEventHandler(object sender, Get_LatestUpdates_NewCompletedEventArgs e);

    public partial class Get_LatestUpdates_NewCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Get_LatestUpdates_NewCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public double Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((double)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Like Update_Trial_Counter, this operation has no result, so success is known only from Error
    /// being null and Cancelled being false.
    /// </summary>
    public delegate void Save_Licensed_User_Update_Check_DetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

}
