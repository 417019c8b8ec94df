/*
 * Declares the callback delegates and the typed completion arguments for a set of asynchronous
 * web-service calls. Each arguments class receives a raw object array together with any error, the
 * cancellation flag and the caller's state. It keeps the array as it is and exposes each slot
 * through a typed, read-only property. Every property first calls RaiseExceptionIfNecessary, so a
 * handler must check Error and Cancelled before reading values, or it gets an exception instead of
 * data. Calls that return nothing use delegates over the plain AsyncCompletedEventArgs, so their
 * handlers see only the error, the cancellation flag and the state.
 */
namespace TDSMAN.TDSMAN_WEB {
    // The delegate types of the Registration proxy (Registration.cs) and the result types that
    // Reference.cs does not already hold, in the shape the proxy's On...OperationCompleted
    // methods build them: results[0] is the return value, then each out parameter in order.

    public delegate void Get_UserDetailCompletedEventHandler(object sender, Get_UserDetailCompletedEventArgs e);

    public partial class Get_UserDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the array handed to the constructor by reference, without copying it. If the array
        /// is changed after construction, the getters return the changed values. It is never
        /// checked for null, so a null array makes every getter throw NullReferenceException once
        /// no error or cancellation is pending.
        /// </summary>
        private object[] results;
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create one. The
        /// exception, cancelled and userState arguments go to the base class, which is where the
        /// Error, Cancelled and UserState properties get their values.
        /// </summary>
        internal Get_UserDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get {
                // RaiseExceptionIfNecessary throws a TargetInvocationException wrapping Error when
                // the call failed, and an InvalidOperationException when it was cancelled. Only
                // when neither holds does the getter go on to read the slot.
                this.RaiseExceptionIfNecessary();
                // Unboxing to bool needs a boxed Boolean in slot 0. A null there throws
                // NullReferenceException, and any other boxed type throws InvalidCastException.
                return ((bool)(this.results[0]));
            }
        }
        /// <summary>
        /// The string casts in this and the following licensee getters let null through, so a field
        /// the service left empty reads as null rather than throwing. Callers should guard before
        /// using the text.
        /// </summary>
        public string LICENSEE_NAME {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        /// <summary>
        /// Each getter reads a fixed slot and none depends on another. Reading
        /// LICENSEE_COMPANY_NAME alone, without first reading Result or LICENSEE_NAME, still works.
        /// </summary>
        public string LICENSEE_COMPANY_NAME {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        public string LICENSEE_EMAIL {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        public string LICENSEE_MOBILE {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
        /// <summary>
        /// Slots 4, 5 and 6 hold the mobile, phone and fax strings in that order. Swapping two of
        /// these index numbers would hand a caller the wrong number, with no error raised.
        /// </summary>
        public string LICENSEE_PHONE {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[5]));
            }
        }
        public string LICENSEE_FAX {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[6]));
            }
        }
        /// <summary>
        /// Slots 7 to 10 hold the address, city, state and pin text, read in that fixed order.
        /// </summary>
        public string LICENSEE_ADD {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[7]));
            }
        }
        public string LICENSEE_CITY {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[8]));
            }
        }
        public string LICENSEE_STATE {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[9]));
            }
        }
        /// <summary>
        /// LICENSEE_PIN reads the last slot, so the array must hold at least 11 entries. A shorter
        /// array, for example one with only 5 entries, throws IndexOutOfRangeException from every
        /// getter past slot 4, while Result and the earlier names still work.
        /// </summary>
        public string LICENSEE_PIN {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[10]));
            }
        }
    }

    /// <summary>
    /// Uses the same eleven-slot layout as Get_UserDetailCompletedEventArgs. The two classes share
    /// no base except AsyncCompletedEventArgs, though, so one cannot be converted or cast to the
    /// other, and a handler must be written for the exact delegate type.
    /// </summary>
    public delegate void Get_UserDetail_NewCompletedEventHandler(object sender, Get_UserDetail_NewCompletedEventArgs e);

    public partial class Get_UserDetail_NewCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Get_UserDetail_NewCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get {
                // Every getter repeats this check, so reading all eleven properties after a
                // failure throws on the first one read. The exception does not wait until the last
                // one.
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        public string LICENSEE_NAME {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        public string LICENSEE_COMPANY_NAME {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        public string LICENSEE_EMAIL {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        public string LICENSEE_MOBILE {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
        public string LICENSEE_PHONE {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[5]));
            }
        }
        public string LICENSEE_FAX {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[6]));
            }
        }
        public string LICENSEE_ADD {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[7]));
            }
        }
        public string LICENSEE_CITY {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[8]));
            }
        }
        public string LICENSEE_STATE {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[9]));
            }
        }
        public string LICENSEE_PIN {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[10]));
            }
        }
    }

    /// <summary>
    /// A third copy of the eleven-slot licensee layout. Result sits in slot 0 and LICENSEE_PIN in
    /// slot 10, exactly as in the two classes above.
    /// </summary>
    public delegate void Get_UserDetail_New1CompletedEventHandler(object sender, Get_UserDetail_New1CompletedEventArgs e);

    public partial class Get_UserDetail_New1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Get_UserDetail_New1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        public string LICENSEE_NAME {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        public string LICENSEE_COMPANY_NAME {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        public string LICENSEE_EMAIL {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        public string LICENSEE_MOBILE {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
        public string LICENSEE_PHONE {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[5]));
            }
        }
        public string LICENSEE_FAX {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[6]));
            }
        }
        public string LICENSEE_ADD {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[7]));
            }
        }
        public string LICENSEE_CITY {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[8]));
            }
        }
        public string LICENSEE_STATE {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[9]));
            }
        }
        public string LICENSEE_PIN {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[10]));
            }
        }
    }

    /// <summary>
    /// This result has two slots: a boxed bool in slot 0 and a boxed int in slot 1, which
    /// InstallType reads.
    /// </summary>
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
        public int InstallType {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxing to int needs an exact boxed Int32. A boxed short or long in slot 1
                // throws InvalidCastException rather than being widened or narrowed.
                return ((int)(this.results[1]));
            }
        }
    }

    /// <summary>
    /// Same two-slot layout as Is_Allow_For_RegistrationCompletedEventArgs, with InstallType in
    /// slot 1.
    /// </summary>
    public delegate void Is_Allow_For_Registration1CompletedEventHandler(object sender, Is_Allow_For_Registration1CompletedEventArgs e);

    public partial class Is_Allow_For_Registration1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Is_Allow_For_Registration1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        public int InstallType {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
    }

    /// <summary>
    /// Only slot 0 is read, so any extra entries in the array are ignored. An empty array makes
    /// Result throw IndexOutOfRangeException.
    /// </summary>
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

    /// <summary>
    /// Single-slot bool result, read the same way as Is_FirstTime_RegCompletedEventArgs.
    /// </summary>
    public delegate void Is_FirstTime_Reg_NewCompletedEventHandler(object sender, Is_FirstTime_Reg_NewCompletedEventArgs e);

    public partial class Is_FirstTime_Reg_NewCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Is_FirstTime_Reg_NewCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    /// Single-slot bool result, with the same layout as the two classes above.
    /// </summary>
    public delegate void Is_FirstTime_Reg_New1CompletedEventHandler(object sender, Is_FirstTime_Reg_New1CompletedEventArgs e);

    public partial class Is_FirstTime_Reg_New1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Is_FirstTime_Reg_New1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    /// Result and ACTIVATION_NO are read independently. A false Result does not stop ACTIVATION_NO
    /// from being returned, so a handler that should use the number only on success must test
    /// Result itself.
    /// </summary>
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
        public string ACTIVATION_NO {
            get {
                this.RaiseExceptionIfNecessary();
                // A null in slot 1 passes through the string cast, so a missing activation number
                // reads as null rather than as an exception.
                return ((string)(this.results[1]));
            }
        }
    }

    /// <summary>
    /// Two-slot layout: a bool in slot 0 and the activation number in slot 1, as in the unnumbered
    /// class above.
    /// </summary>
    public delegate void Save_User_Header_Detail_Record1CompletedEventHandler(object sender, Save_User_Header_Detail_Record1CompletedEventArgs e);

    public partial class Save_User_Header_Detail_Record1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Save_User_Header_Detail_Record1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        public string ACTIVATION_NO {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }

    /// <summary>
    /// Two-slot layout: a bool in slot 0 and the activation number in slot 1.
    /// </summary>
    public delegate void Save_User_Header_Detail_Record2CompletedEventHandler(object sender, Save_User_Header_Detail_Record2CompletedEventArgs e);

    public partial class Save_User_Header_Detail_Record2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Save_User_Header_Detail_Record2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        public string ACTIVATION_NO {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }

    /// <summary>
    /// Two-slot layout again. A one-entry array here gives Result but throws
    /// IndexOutOfRangeException from ACTIVATION_NO.
    /// </summary>
    public delegate void Save_User_Header_Detail_Record3CompletedEventHandler(object sender, Save_User_Header_Detail_Record3CompletedEventArgs e);

    public partial class Save_User_Header_Detail_Record3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Save_User_Header_Detail_Record3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        public string ACTIVATION_NO {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }

    /// <summary>
    /// Same bool-plus-activation-number layout as the Save_User_Header_Detail_Record classes.
    /// </summary>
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
        public string ACTIVATION_NO {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }

    /// <summary>
    /// Same bool-plus-activation-number layout. Slot 1 is read as a string and may be null.
    /// </summary>
    public delegate void Save_User_Detail_Record1CompletedEventHandler(object sender, Save_User_Detail_Record1CompletedEventArgs e);

    public partial class Save_User_Detail_Record1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Save_User_Detail_Record1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        public string ACTIVATION_NO {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }

    /// <summary>
    /// Single bool in slot 0. A handler reading Result on a cancelled call gets
    /// InvalidOperationException, not false.
    /// </summary>
    public delegate void Update_Check_Machine_Unique_NoCompletedEventHandler(object sender, Update_Check_Machine_Unique_NoCompletedEventArgs e);

    public partial class Update_Check_Machine_Unique_NoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Update_Check_Machine_Unique_NoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    /// Two-slot layout: Result in slot 0 and ACTIVATION_NO in slot 1, with the same null and index
    /// rules as the save-record classes above.
    /// </summary>
    public delegate void SaveUserDetailRecordUnInstallationCompletedEventHandler(object sender, SaveUserDetailRecordUnInstallationCompletedEventArgs e);

    public partial class SaveUserDetailRecordUnInstallationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SaveUserDetailRecordUnInstallationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        public string ACTIVATION_NO {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }

    /// <summary>
    /// Single bool in slot 0. The exception rules match the other single-slot classes.
    /// </summary>
    public delegate void Check_Trial_Serial_NoCompletedEventHandler(object sender, Check_Trial_Serial_NoCompletedEventArgs e);

    public partial class Check_Trial_Serial_NoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Check_Trial_Serial_NoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    /// Single bool in slot 0.
    /// </summary>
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
    /// Single bool in slot 0, the same layout as Save_Trial_RecordsCompletedEventArgs.
    /// </summary>
    public delegate void Save_Trial_Records_NewCompletedEventHandler(object sender, Save_Trial_Records_NewCompletedEventArgs e);

    public partial class Save_Trial_Records_NewCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Save_Trial_Records_NewCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    /// Single bool in slot 0.
    /// </summary>
    public delegate void Save_Trial_Records_FAYearCompletedEventHandler(object sender, Save_Trial_Records_FAYearCompletedEventArgs e);

    public partial class Save_Trial_Records_FAYearCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Save_Trial_Records_FAYearCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    /// Completes with the plain AsyncCompletedEventArgs, so there is no result array. A handler
    /// learns of failure only through e.Error and of cancellation only through e.Cancelled, and
    /// nothing throws unless the handler calls something that does.
    /// </summary>
    public delegate void Update_Trial_CounterCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// The first of five update-check result shapes. This one has a single double in slot 0, and
    /// each later _New variant keeps that slot and adds int flags after it.
    /// </summary>
    public delegate void Get_LatestUpdatesCompletedEventHandler(object sender, Get_LatestUpdatesCompletedEventArgs e);

    public partial class Get_LatestUpdatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Get_LatestUpdatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public double Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxing to double needs a boxed Double. A boxed int or decimal throws
                // InvalidCastException, and a null throws NullReferenceException.
                return ((double)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Widens the result to three slots: the double in slot 0, then int flags in slots 1 and 2. The
    /// array must have at least three entries.
    /// </summary>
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
        public int UPDATE_PROCESS_FLAG {
            get {
                this.RaiseExceptionIfNecessary();
                // Int flags unbox only from a boxed Int32. A boxed Boolean or string in this slot
                // throws InvalidCastException.
                return ((int)(this.results[1]));
            }
        }
        public int INACTIVE_FLAG {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
    }

    /// <summary>
    /// Same three-slot layout as Get_LatestUpdates_NewCompletedEventArgs: the double, then
    /// UPDATE_PROCESS_FLAG, then INACTIVE_FLAG.
    /// </summary>
    public delegate void Get_LatestUpdates_New1CompletedEventHandler(object sender, Get_LatestUpdates_New1CompletedEventArgs e);

    public partial class Get_LatestUpdates_New1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Get_LatestUpdates_New1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public double Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((double)(this.results[0]));
            }
        }
        public int UPDATE_PROCESS_FLAG {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        public int INACTIVE_FLAG {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
    }

    /// <summary>
    /// Adds SHOW_NOTIFICATION_FLAG in slot 3, so the array needs four entries. A three-entry array
    /// still serves the first three getters.
    /// </summary>
    public delegate void Get_LatestUpdates_New2CompletedEventHandler(object sender, Get_LatestUpdates_New2CompletedEventArgs e);

    public partial class Get_LatestUpdates_New2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Get_LatestUpdates_New2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public double Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((double)(this.results[0]));
            }
        }
        public int UPDATE_PROCESS_FLAG {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        public int INACTIVE_FLAG {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
        /// <summary>
        /// Reads slot 3. This is the first slot that the three-slot classes above do not have.
        /// </summary>
        public int SHOW_NOTIFICATION_FLAG {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[3]));
            }
        }
    }

    /// <summary>
    /// Adds BLOCK_SOFTWARE in slot 4, so the array needs five entries.
    /// </summary>
    public delegate void Get_LatestUpdates_New3CompletedEventHandler(object sender, Get_LatestUpdates_New3CompletedEventArgs e);

    public partial class Get_LatestUpdates_New3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Get_LatestUpdates_New3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public double Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((double)(this.results[0]));
            }
        }
        public int UPDATE_PROCESS_FLAG {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        public int INACTIVE_FLAG {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
        public int SHOW_NOTIFICATION_FLAG {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[3]));
            }
        }
        /// <summary>
        /// Reads slot 4. This getter throws IndexOutOfRangeException if the array has only four
        /// entries, while every earlier getter still returns its value.
        /// </summary>
        public int BLOCK_SOFTWARE {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[4]));
            }
        }
    }

    /// <summary>
    /// The widest update-check shape, with six slots. For example, a six-entry array {2.5, 1, 0, 0,
    /// 0, 1} gives Result 2.5, UPDATE_PROCESS_FLAG 1, INACTIVE_FLAG 0, SHOW_NOTIFICATION_FLAG 0,
    /// BLOCK_SOFTWARE 0 and MISMATCH_SERIAL_NO 1.
    /// </summary>
    public delegate void Get_LatestUpdates_New4CompletedEventHandler(object sender, Get_LatestUpdates_New4CompletedEventArgs e);

    public partial class Get_LatestUpdates_New4CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Get_LatestUpdates_New4CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public double Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((double)(this.results[0]));
            }
        }
        public int UPDATE_PROCESS_FLAG {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        public int INACTIVE_FLAG {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
        public int SHOW_NOTIFICATION_FLAG {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[3]));
            }
        }
        public int BLOCK_SOFTWARE {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[4]));
            }
        }
        /// <summary>
        /// Reads slot 5, the last slot in the widest update-check layout.
        /// </summary>
        public int MISMATCH_SERIAL_NO {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[5]));
            }
        }
    }

    /// <summary>
    /// Completes with the plain AsyncCompletedEventArgs, so there is no typed result. Success means
    /// only that e.Error is null and e.Cancelled is false.
    /// </summary>
    public delegate void Save_Licensed_User_Update_Check_DetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Also uses the plain AsyncCompletedEventArgs, so there is nothing to read beyond Error,
    /// Cancelled and UserState.
    /// </summary>
    public delegate void Save_Licensed_User_Update_Check_Detail_NewCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Also uses the plain AsyncCompletedEventArgs, like the two delegates above.
    /// </summary>
    public delegate void Save_Licensed_User_Update_Check_Detail_New1CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void Get_Latest_FVU_VersionCompletedEventHandler(object sender, Get_Latest_FVU_VersionCompletedEventArgs e);

    public partial class Get_Latest_FVU_VersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Get_Latest_FVU_VersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Slot 0 is read as a string, so a null version reads as null. A boxed non-string value
        /// there throws InvalidCastException.
        /// </summary>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public delegate void Get_Latest_Updater_versionCompletedEventHandler(object sender, Get_Latest_Updater_versionCompletedEventArgs e);

    public partial class Get_Latest_Updater_versionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Get_Latest_Updater_versionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Reads slot 0 as a bool, so handlers get a flag rather than text, unlike the string
        /// Result of Get_Latest_FVU_VersionCompletedEventArgs.
        /// </summary>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    public delegate void Save_CouponRecordCompletedEventHandler(object sender, Save_CouponRecordCompletedEventArgs e);

    public partial class Save_CouponRecordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Save_CouponRecordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Single bool in slot 0.
        /// </summary>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// This result has five slots: a bool in slot 0, the Title, Desc and Link strings in slots 1 to
    /// 3, and a long message id in slot 4.
    /// </summary>
    public delegate void GetMessagesCompletedEventHandler(object sender, GetMessagesCompletedEventArgs e);

    public partial class GetMessagesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMessagesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        public string Title {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        public string Desc {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        public string Link {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        public long Message_id {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxing to long needs a boxed Int64. A boxed Int32 in slot 4 throws
                // InvalidCastException even when the value would fit.
                return ((long)(this.results[4]));
            }
        }
    }

    /// <summary>
    /// Same five-slot layout as GetMessagesCompletedEventArgs, including the strict Int64 unboxing
    /// for Message_id in slot 4.
    /// </summary>
    public delegate void GetMessages1CompletedEventHandler(object sender, GetMessages1CompletedEventArgs e);

    public partial class GetMessages1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMessages1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        public string Title {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        public string Desc {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        public string Link {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        public long Message_id {
            get {
                this.RaiseExceptionIfNecessary();
                // As in GetMessagesCompletedEventArgs, only a boxed Int64 unboxes here.
                return ((long)(this.results[4]));
            }
        }
    }

    public delegate void GetLinkCompletedEventHandler(object sender, GetLinkCompletedEventArgs e);

    public partial class GetLinkCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetLinkCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Single string in slot 0. A null comes through unchanged.
        /// </summary>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public delegate void AllowInstallationCompletedEventHandler(object sender, AllowInstallationCompletedEventArgs e);

    public partial class AllowInstallationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal AllowInstallationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Single bool in slot 0.
        /// </summary>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Unlike most classes here, Result is an int rather than a bool, and a string message follows
    /// in slot 1.
    /// </summary>
    public delegate void Get_Allowed_nodesCompletedEventHandler(object sender, Get_Allowed_nodesCompletedEventArgs e);

    public partial class Get_Allowed_nodesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Get_Allowed_nodesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Slot 0 must hold a boxed Int32. A boxed bool, as the other classes in this set
                // carry in slot 0, throws InvalidCastException.
                return ((int)(this.results[0]));
            }
        }
        public string strMessage {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }

    /// <summary>
    /// Two slots: a bool in slot 0 and a message string in slot 1. Both getters throw the stored
    /// error if the call failed.
    /// </summary>
    public delegate void Upgrade_to_Multi_userCompletedEventHandler(object sender, Upgrade_to_Multi_userCompletedEventArgs e);

    public partial class Upgrade_to_Multi_userCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Upgrade_to_Multi_userCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        public string strMessage {
            get {
                this.RaiseExceptionIfNecessary();
                // strMessage is read whether Result is true or false, so the handler decides from
                // Result how to use the text.
                return ((string)(this.results[1]));
            }
        }
    }

    public delegate void Upgrade_to_Multi_user1CompletedEventHandler(object sender, Upgrade_to_Multi_user1CompletedEventArgs e);

    public delegate void Get_CampaignCompletedEventHandler(object sender, Get_CampaignCompletedEventArgs e);

    /// <summary>
    /// Completes with the plain AsyncCompletedEventArgs, so failure shows only through e.Error.
    /// </summary>
    public delegate void Save_Licensed_User_System_DetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void GetYoutubeLinkCompletedEventHandler(object sender, GetYoutubeLinkCompletedEventArgs e);

    public delegate void SaveBlogDetailsCompletedEventHandler(object sender, SaveBlogDetailsCompletedEventArgs e);

    public delegate void IsBlogEmailExistsCompletedEventHandler(object sender, IsBlogEmailExistsCompletedEventArgs e);

    /// <summary>
    /// The campaign record Get_Campaign returns; no caller reads a member of it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://prinonex.com/")]
    public partial class Campaign {
    }
}
