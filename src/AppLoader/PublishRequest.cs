namespace NorteTia.API.AppLoader {
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="Publish", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class PublishRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="PublishResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class PublishResponse {
    }
}
