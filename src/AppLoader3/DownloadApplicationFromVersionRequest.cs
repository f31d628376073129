namespace NorteTia.API.AppLoader3 {
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DownloadApplicationFromVersion", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DownloadApplicationFromVersionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string Application;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string ComputerDomain;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string ComputerName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string User;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string Password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string CurrentVersion;
        
        public DownloadApplicationFromVersionRequest() {
        }
        
        public DownloadApplicationFromVersionRequest(string Application, string ComputerDomain, string ComputerName, string User, string Password, string CurrentVersion) {
            this.Application = Application;
            this.ComputerDomain = ComputerDomain;
            this.ComputerName = ComputerName;
            this.User = User;
            this.Password = Password;
            this.CurrentVersion = CurrentVersion;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DownloadApplicationFromVersionResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DownloadApplicationFromVersionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ApplicationPackageResult DownloadApplicationFromVersionResult;
        
        public DownloadApplicationFromVersionResponse() {
        }
        
        public DownloadApplicationFromVersionResponse(ApplicationPackageResult DownloadApplicationFromVersionResult) {
            this.DownloadApplicationFromVersionResult = DownloadApplicationFromVersionResult;
        }
    }
}
