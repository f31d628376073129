namespace NorteTia.API.AppLoader {
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(IsWrapped=false)]
    public partial class AuditRequest {
        
        [MessageBodyMemberAttribute(Name="Audit", Namespace="http://tempuri.org/", Order=0)]
        public AuditRequestBody Body;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class AuditRequestBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Application;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ComputerDomain;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ComputerName;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string User;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Password;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Content;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="AuditResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AuditResponse {
    }
}
