namespace NorteTia.API.AppLoader {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AppLoaderWebServiceSoapClient : System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>, NorteTia.API.AppLoader.AppLoaderWebServiceSoap {
        
        private System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.BeginOperationDelegate onBeginPreDownloadApplicationFromVersionDelegate;
        
        private System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.EndOperationDelegate onEndPreDownloadApplicationFromVersionDelegate;
        
        private System.Threading.SendOrPostCallback onPreDownloadApplicationFromVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.BeginOperationDelegate onBeginDownloadApplicationFromVersionDelegate;
        
        private System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.EndOperationDelegate onEndDownloadApplicationFromVersionDelegate;
        
        private System.Threading.SendOrPostCallback onDownloadApplicationFromVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.BeginOperationDelegate onBeginAuditDelegate;
        
        private System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.EndOperationDelegate onEndAuditDelegate;
        
        private System.Threading.SendOrPostCallback onAuditCompletedDelegate;
        
        private System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.BeginOperationDelegate onBeginPublishDelegate;
        
        private System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.EndOperationDelegate onEndPublishDelegate;
        
        private System.Threading.SendOrPostCallback onPublishCompletedDelegate;
        
        public AppLoaderWebServiceSoapClient() {
        }
        
        public AppLoaderWebServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AppLoaderWebServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AppLoaderWebServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AppLoaderWebServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<PreDownloadApplicationFromVersionCompletedEventArgs> PreDownloadApplicationFromVersionCompleted;
        
        public event System.EventHandler<DownloadApplicationFromVersionCompletedEventArgs> DownloadApplicationFromVersionCompleted;
        
        public event System.EventHandler<AuditCompletedEventArgs> AuditCompleted;
        
        public event System.EventHandler<PublishCompletedEventArgs> PublishCompleted;
        
        public PreDownloadApplicationFromVersionResponse PreDownloadApplicationFromVersion(PreDownloadApplicationFromVersionRequest request) {
            return base.Channel.PreDownloadApplicationFromVersion(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPreDownloadApplicationFromVersion(PreDownloadApplicationFromVersionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPreDownloadApplicationFromVersion(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PreDownloadApplicationFromVersionResponse EndPreDownloadApplicationFromVersion(System.IAsyncResult result) {
            return base.Channel.EndPreDownloadApplicationFromVersion(result);
        }
        
        private System.IAsyncResult OnBeginPreDownloadApplicationFromVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            NorteTia.API.AppLoader.PreDownloadApplicationFromVersionRequest request = ((NorteTia.API.AppLoader.PreDownloadApplicationFromVersionRequest)(inValues[0]));
            return this.BeginPreDownloadApplicationFromVersion(request, callback, asyncState);
        }
        
        private object[] OnEndPreDownloadApplicationFromVersion(System.IAsyncResult result) {
            NorteTia.API.AppLoader.PreDownloadApplicationFromVersionResponse retVal = this.EndPreDownloadApplicationFromVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPreDownloadApplicationFromVersionCompleted(object state) {
            if ((this.PreDownloadApplicationFromVersionCompleted != null)) {
                System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.PreDownloadApplicationFromVersionCompleted(this, new PreDownloadApplicationFromVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PreDownloadApplicationFromVersionAsync(PreDownloadApplicationFromVersionRequest request) {
            this.PreDownloadApplicationFromVersionAsync(request, null);
        }
        
        public void PreDownloadApplicationFromVersionAsync(PreDownloadApplicationFromVersionRequest request, object userState) {
            if ((this.onBeginPreDownloadApplicationFromVersionDelegate == null)) {
                this.onBeginPreDownloadApplicationFromVersionDelegate = new System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.BeginOperationDelegate(this.OnBeginPreDownloadApplicationFromVersion);
            }
            if ((this.onEndPreDownloadApplicationFromVersionDelegate == null)) {
                this.onEndPreDownloadApplicationFromVersionDelegate = new System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.EndOperationDelegate(this.OnEndPreDownloadApplicationFromVersion);
            }
            if ((this.onPreDownloadApplicationFromVersionCompletedDelegate == null)) {
                this.onPreDownloadApplicationFromVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPreDownloadApplicationFromVersionCompleted);
            }
            base.InvokeAsync(this.onBeginPreDownloadApplicationFromVersionDelegate, new object[] {
                        request}, this.onEndPreDownloadApplicationFromVersionDelegate, this.onPreDownloadApplicationFromVersionCompletedDelegate, userState);
        }
        
        public DownloadApplicationFromVersionResponse DownloadApplicationFromVersion(DownloadApplicationFromVersionRequest request) {
            return base.Channel.DownloadApplicationFromVersion(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDownloadApplicationFromVersion(DownloadApplicationFromVersionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDownloadApplicationFromVersion(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DownloadApplicationFromVersionResponse EndDownloadApplicationFromVersion(System.IAsyncResult result) {
            return base.Channel.EndDownloadApplicationFromVersion(result);
        }
        
        private System.IAsyncResult OnBeginDownloadApplicationFromVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            NorteTia.API.AppLoader.DownloadApplicationFromVersionRequest request = ((NorteTia.API.AppLoader.DownloadApplicationFromVersionRequest)(inValues[0]));
            return this.BeginDownloadApplicationFromVersion(request, callback, asyncState);
        }
        
        private object[] OnEndDownloadApplicationFromVersion(System.IAsyncResult result) {
            NorteTia.API.AppLoader.DownloadApplicationFromVersionResponse retVal = this.EndDownloadApplicationFromVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDownloadApplicationFromVersionCompleted(object state) {
            if ((this.DownloadApplicationFromVersionCompleted != null)) {
                System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.DownloadApplicationFromVersionCompleted(this, new DownloadApplicationFromVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DownloadApplicationFromVersionAsync(DownloadApplicationFromVersionRequest request) {
            this.DownloadApplicationFromVersionAsync(request, null);
        }
        
        public void DownloadApplicationFromVersionAsync(DownloadApplicationFromVersionRequest request, object userState) {
            if ((this.onBeginDownloadApplicationFromVersionDelegate == null)) {
                this.onBeginDownloadApplicationFromVersionDelegate = new System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.BeginOperationDelegate(this.OnBeginDownloadApplicationFromVersion);
            }
            if ((this.onEndDownloadApplicationFromVersionDelegate == null)) {
                this.onEndDownloadApplicationFromVersionDelegate = new System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.EndOperationDelegate(this.OnEndDownloadApplicationFromVersion);
            }
            if ((this.onDownloadApplicationFromVersionCompletedDelegate == null)) {
                this.onDownloadApplicationFromVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDownloadApplicationFromVersionCompleted);
            }
            base.InvokeAsync(this.onBeginDownloadApplicationFromVersionDelegate, new object[] {
                        request}, this.onEndDownloadApplicationFromVersionDelegate, this.onDownloadApplicationFromVersionCompletedDelegate, userState);
        }
        
        public AuditResponse Audit(AuditRequest request) {
            return base.Channel.Audit(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAudit(AuditRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAudit(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AuditResponse EndAudit(System.IAsyncResult result) {
            return base.Channel.EndAudit(result);
        }
        
        private System.IAsyncResult OnBeginAudit(object[] inValues, System.AsyncCallback callback, object asyncState) {
            NorteTia.API.AppLoader.AuditRequest request = ((NorteTia.API.AppLoader.AuditRequest)(inValues[0]));
            return this.BeginAudit(request, callback, asyncState);
        }
        
        private object[] OnEndAudit(System.IAsyncResult result) {
            NorteTia.API.AppLoader.AuditResponse retVal = this.EndAudit(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAuditCompleted(object state) {
            if ((this.AuditCompleted != null)) {
                System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.AuditCompleted(this, new AuditCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AuditAsync(AuditRequest request) {
            this.AuditAsync(request, null);
        }
        
        public void AuditAsync(AuditRequest request, object userState) {
            if ((this.onBeginAuditDelegate == null)) {
                this.onBeginAuditDelegate = new System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.BeginOperationDelegate(this.OnBeginAudit);
            }
            if ((this.onEndAuditDelegate == null)) {
                this.onEndAuditDelegate = new System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.EndOperationDelegate(this.OnEndAudit);
            }
            if ((this.onAuditCompletedDelegate == null)) {
                this.onAuditCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAuditCompleted);
            }
            base.InvokeAsync(this.onBeginAuditDelegate, new object[] {
                        request}, this.onEndAuditDelegate, this.onAuditCompletedDelegate, userState);
        }
        
        public PublishResponse Publish(PublishRequest request) {
            return base.Channel.Publish(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPublish(PublishRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPublish(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PublishResponse EndPublish(System.IAsyncResult result) {
            return base.Channel.EndPublish(result);
        }
        
        private System.IAsyncResult OnBeginPublish(object[] inValues, System.AsyncCallback callback, object asyncState) {
            NorteTia.API.AppLoader.PublishRequest request = ((NorteTia.API.AppLoader.PublishRequest)(inValues[0]));
            return this.BeginPublish(request, callback, asyncState);
        }
        
        private object[] OnEndPublish(System.IAsyncResult result) {
            NorteTia.API.AppLoader.PublishResponse retVal = this.EndPublish(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPublishCompleted(object state) {
            if ((this.PublishCompleted != null)) {
                System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.PublishCompleted(this, new PublishCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PublishAsync(PublishRequest request) {
            this.PublishAsync(request, null);
        }
        
        public void PublishAsync(PublishRequest request, object userState) {
            if ((this.onBeginPublishDelegate == null)) {
                this.onBeginPublishDelegate = new System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.BeginOperationDelegate(this.OnBeginPublish);
            }
            if ((this.onEndPublishDelegate == null)) {
                this.onEndPublishDelegate = new System.ServiceModel.ClientBase<NorteTia.API.AppLoader.AppLoaderWebServiceSoap>.EndOperationDelegate(this.OnEndPublish);
            }
            if ((this.onPublishCompletedDelegate == null)) {
                this.onPublishCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPublishCompleted);
            }
            base.InvokeAsync(this.onBeginPublishDelegate, new object[] {
                        request}, this.onEndPublishDelegate, this.onPublishCompletedDelegate, userState);
        }
    }
}
