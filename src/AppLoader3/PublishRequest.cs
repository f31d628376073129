namespace NorteTia.API.AppLoader3 {
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Publish", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class PublishRequest {
        
        public PublishRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PublishResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class PublishResponse {
        
        public PublishResponse() {
        }
    }
}
