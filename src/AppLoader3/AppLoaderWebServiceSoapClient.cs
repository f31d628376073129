using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Threading;

namespace NorteTia.API.AppLoader3
{
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough]
    public class AppLoaderWebServiceSoapClient : ClientBase<AppLoaderWebServiceSoap>, AppLoaderWebServiceSoap
    {
        private BeginOperationDelegate onBeginPreDownloadApplicationFromVersionDelegate;
        private EndOperationDelegate onEndPreDownloadApplicationFromVersionDelegate;
        private SendOrPostCallback onPreDownloadApplicationFromVersionCompletedDelegate;
        private BeginOperationDelegate onBeginDownloadApplicationFromVersionDelegate;
        private EndOperationDelegate onEndDownloadApplicationFromVersionDelegate;
        private SendOrPostCallback onDownloadApplicationFromVersionCompletedDelegate;
        private BeginOperationDelegate onBeginAuditDelegate;
        private EndOperationDelegate onEndAuditDelegate;
        private SendOrPostCallback onAuditCompletedDelegate;
        private BeginOperationDelegate onBeginPublishDelegate;
        private EndOperationDelegate onEndPublishDelegate;
        private SendOrPostCallback onPublishCompletedDelegate;

        public AppLoaderWebServiceSoapClient()
        {
        }

        public AppLoaderWebServiceSoapClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public AppLoaderWebServiceSoapClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public AppLoaderWebServiceSoapClient(string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public AppLoaderWebServiceSoapClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public event EventHandler<PreDownloadApplicationFromVersionCompletedEventArgs> PreDownloadApplicationFromVersionCompleted;
        public event EventHandler<DownloadApplicationFromVersionCompletedEventArgs> DownloadApplicationFromVersionCompleted;
        public event EventHandler<AuditCompletedEventArgs> AuditCompleted;
        public event EventHandler<PublishCompletedEventArgs> PublishCompleted;

        //*************************************************************
        // PreDownloadApplicationFromVersion
        //*************************************************************
        public PreDownloadApplicationFromVersionResponse PreDownloadApplicationFromVersion(PreDownloadApplicationFromVersionRequest request)
        {
            return base.Channel.PreDownloadApplicationFromVersion(request);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginPreDownloadApplicationFromVersion(PreDownloadApplicationFromVersionRequest request, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginPreDownloadApplicationFromVersion(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public PreDownloadApplicationFromVersionResponse EndPreDownloadApplicationFromVersion(IAsyncResult result)
        {
            return base.Channel.EndPreDownloadApplicationFromVersion(result);
        }

        private IAsyncResult OnBeginPreDownloadApplicationFromVersion(object[] inValues, AsyncCallback callback, object asyncState)
        {
            PreDownloadApplicationFromVersionRequest request = (PreDownloadApplicationFromVersionRequest)inValues[0];
            return this.BeginPreDownloadApplicationFromVersion(request, callback, asyncState);
        }

        private object[] OnEndPreDownloadApplicationFromVersion(IAsyncResult result)
        {
            PreDownloadApplicationFromVersionResponse response = this.EndPreDownloadApplicationFromVersion(result);
            return new object[] { response };
        }

        private void OnPreDownloadApplicationFromVersionCompleted(object state)
        {
            if (this.PreDownloadApplicationFromVersionCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.PreDownloadApplicationFromVersionCompleted(this, new PreDownloadApplicationFromVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void PreDownloadApplicationFromVersionAsync(PreDownloadApplicationFromVersionRequest request)
        {
            this.PreDownloadApplicationFromVersionAsync(request, null);
        }

        public void PreDownloadApplicationFromVersionAsync(PreDownloadApplicationFromVersionRequest request, object userState)
        {
            if (this.onBeginPreDownloadApplicationFromVersionDelegate == null)
            {
                this.onBeginPreDownloadApplicationFromVersionDelegate = new BeginOperationDelegate(this.OnBeginPreDownloadApplicationFromVersion);
            }
            if (this.onEndPreDownloadApplicationFromVersionDelegate == null)
            {
                this.onEndPreDownloadApplicationFromVersionDelegate = new EndOperationDelegate(this.OnEndPreDownloadApplicationFromVersion);
            }
            if (this.onPreDownloadApplicationFromVersionCompletedDelegate == null)
            {
                this.onPreDownloadApplicationFromVersionCompletedDelegate = new SendOrPostCallback(this.OnPreDownloadApplicationFromVersionCompleted);
            }
            base.InvokeAsync(this.onBeginPreDownloadApplicationFromVersionDelegate, new object[] { request }, this.onEndPreDownloadApplicationFromVersionDelegate, this.onPreDownloadApplicationFromVersionCompletedDelegate, userState);
        }

        //*************************************************************
        // DownloadApplicationFromVersion
        //*************************************************************
        public DownloadApplicationFromVersionResponse DownloadApplicationFromVersion(DownloadApplicationFromVersionRequest request)
        {
            return base.Channel.DownloadApplicationFromVersion(request);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginDownloadApplicationFromVersion(DownloadApplicationFromVersionRequest request, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDownloadApplicationFromVersion(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public DownloadApplicationFromVersionResponse EndDownloadApplicationFromVersion(IAsyncResult result)
        {
            return base.Channel.EndDownloadApplicationFromVersion(result);
        }

        private IAsyncResult OnBeginDownloadApplicationFromVersion(object[] inValues, AsyncCallback callback, object asyncState)
        {
            DownloadApplicationFromVersionRequest request = (DownloadApplicationFromVersionRequest)inValues[0];
            return this.BeginDownloadApplicationFromVersion(request, callback, asyncState);
        }

        private object[] OnEndDownloadApplicationFromVersion(IAsyncResult result)
        {
            DownloadApplicationFromVersionResponse response = this.EndDownloadApplicationFromVersion(result);
            return new object[] { response };
        }

        private void OnDownloadApplicationFromVersionCompleted(object state)
        {
            if (this.DownloadApplicationFromVersionCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.DownloadApplicationFromVersionCompleted(this, new DownloadApplicationFromVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void DownloadApplicationFromVersionAsync(DownloadApplicationFromVersionRequest request)
        {
            this.DownloadApplicationFromVersionAsync(request, null);
        }

        public void DownloadApplicationFromVersionAsync(DownloadApplicationFromVersionRequest request, object userState)
        {
            if (this.onBeginDownloadApplicationFromVersionDelegate == null)
            {
                this.onBeginDownloadApplicationFromVersionDelegate = new BeginOperationDelegate(this.OnBeginDownloadApplicationFromVersion);
            }
            if (this.onEndDownloadApplicationFromVersionDelegate == null)
            {
                this.onEndDownloadApplicationFromVersionDelegate = new EndOperationDelegate(this.OnEndDownloadApplicationFromVersion);
            }
            if (this.onDownloadApplicationFromVersionCompletedDelegate == null)
            {
                this.onDownloadApplicationFromVersionCompletedDelegate = new SendOrPostCallback(this.OnDownloadApplicationFromVersionCompleted);
            }
            base.InvokeAsync(this.onBeginDownloadApplicationFromVersionDelegate, new object[] { request }, this.onEndDownloadApplicationFromVersionDelegate, this.onDownloadApplicationFromVersionCompletedDelegate, userState);
        }

        //*************************************************************
        // Audit
        //*************************************************************
        public AuditResponse Audit(AuditRequest request)
        {
            return base.Channel.Audit(request);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginAudit(AuditRequest request, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginAudit(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public AuditResponse EndAudit(IAsyncResult result)
        {
            return base.Channel.EndAudit(result);
        }

        private IAsyncResult OnBeginAudit(object[] inValues, AsyncCallback callback, object asyncState)
        {
            AuditRequest request = (AuditRequest)inValues[0];
            return this.BeginAudit(request, callback, asyncState);
        }

        private object[] OnEndAudit(IAsyncResult result)
        {
            AuditResponse response = this.EndAudit(result);
            return new object[] { response };
        }

        private void OnAuditCompleted(object state)
        {
            if (this.AuditCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.AuditCompleted(this, new AuditCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void AuditAsync(AuditRequest request)
        {
            this.AuditAsync(request, null);
        }

        public void AuditAsync(AuditRequest request, object userState)
        {
            if (this.onBeginAuditDelegate == null)
            {
                this.onBeginAuditDelegate = new BeginOperationDelegate(this.OnBeginAudit);
            }
            if (this.onEndAuditDelegate == null)
            {
                this.onEndAuditDelegate = new EndOperationDelegate(this.OnEndAudit);
            }
            if (this.onAuditCompletedDelegate == null)
            {
                this.onAuditCompletedDelegate = new SendOrPostCallback(this.OnAuditCompleted);
            }
            base.InvokeAsync(this.onBeginAuditDelegate, new object[] { request }, this.onEndAuditDelegate, this.onAuditCompletedDelegate, userState);
        }

        //*************************************************************
        // Publish
        //*************************************************************
        public PublishResponse Publish(PublishRequest request)
        {
            return base.Channel.Publish(request);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginPublish(PublishRequest request, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginPublish(request, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public PublishResponse EndPublish(IAsyncResult result)
        {
            return base.Channel.EndPublish(result);
        }

        private IAsyncResult OnBeginPublish(object[] inValues, AsyncCallback callback, object asyncState)
        {
            PublishRequest request = (PublishRequest)inValues[0];
            return this.BeginPublish(request, callback, asyncState);
        }

        private object[] OnEndPublish(IAsyncResult result)
        {
            PublishResponse response = this.EndPublish(result);
            return new object[] { response };
        }

        private void OnPublishCompleted(object state)
        {
            if (this.PublishCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.PublishCompleted(this, new PublishCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void PublishAsync(PublishRequest request)
        {
            this.PublishAsync(request, null);
        }

        public void PublishAsync(PublishRequest request, object userState)
        {
            if (this.onBeginPublishDelegate == null)
            {
                this.onBeginPublishDelegate = new BeginOperationDelegate(this.OnBeginPublish);
            }
            if (this.onEndPublishDelegate == null)
            {
                this.onEndPublishDelegate = new EndOperationDelegate(this.OnEndPublish);
            }
            if (this.onPublishCompletedDelegate == null)
            {
                this.onPublishCompletedDelegate = new SendOrPostCallback(this.OnPublishCompleted);
            }
            base.InvokeAsync(this.onBeginPublishDelegate, new object[] { request }, this.onEndPublishDelegate, this.onPublishCompletedDelegate, userState);
        }
    }
}
