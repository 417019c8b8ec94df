/*
 * Event-argument types for the completion events of asynchronous calls made through a SOAP web
 * service client. Each type stores the object[] passed to its internal constructor and exposes
 * typed getters over fixed positions in that array. Every getter first calls
 * RaiseExceptionIfNecessary, so reading a result after a failed or cancelled call throws instead
 * of returning data. Upgrade_to_Multi_user1 is the only call that yields more than one value: a
 * bool, a string and an int.
 */
namespace TDSMAN.TDSMAN_WEB {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Upgrade_to_Multi_user1CompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds one slot per returned value, read by position in the getters.
        /// </summary>
        private object[] results;
        
        internal Upgrade_to_Multi_user1CompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Keeps a reference to the array as given, without copying it.
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                // If the call was cancelled this throws InvalidOperationException, and if the call
                // failed it throws TargetInvocationException wrapping Error. Only after both
                // checks does the value get read.
                this.RaiseExceptionIfNecessary();
                // Unboxing requires a boxed bool at position 0. A null slot throws
                // NullReferenceException, and any other type throws InvalidCastException.
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string strMessage {
            get {
                this.RaiseExceptionIfNecessary();
                // The string at position 1. A reference cast lets null through, so a missing
                // message reads as null rather than throwing.
                return ((string)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public int AllowNode {
            get {
                this.RaiseExceptionIfNecessary();
                // Position 2 must hold a boxed int for this unboxing to succeed.
                return ((int)(this.results[2]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Get_CampaignCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal Get_CampaignCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Campaign Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A reference cast, so a null at position 0 comes back as a null Campaign.
                return ((Campaign)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetYoutubeLinkCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetYoutubeLinkCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A null link at position 0 reads as null rather than throwing.
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SaveBlogDetailsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SaveBlogDetailsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Position 0 must hold a boxed bool, or the unboxing throws.
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IsBlogEmailExistsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal IsBlogEmailExistsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxes position 0 to bool in the same way, after the same error and
                // cancellation check.
                return ((bool)(this.results[0]));
            }
        }
    }
}
