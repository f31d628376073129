namespace NorteTia.API.AppLoader {
    using System;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PreDownloadApplicationFromVersionCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        public PreDownloadApplicationFromVersionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public PreDownloadApplicationFromVersionResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((PreDownloadApplicationFromVersionResponse)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DownloadApplicationFromVersionCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        public DownloadApplicationFromVersionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public DownloadApplicationFromVersionResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((DownloadApplicationFromVersionResponse)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AuditCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        public AuditCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public AuditResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((AuditResponse)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PublishCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        public PublishCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public PublishResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((PublishResponse)(this.results[0]));
            }
        }
    }
}
