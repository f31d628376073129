namespace NorteTia.API.AppLoader {
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://tempuri.org/")]
    [KnownTypeAttribute(typeof(ApplicationPackageResult_Failure))]
    [KnownTypeAttribute(typeof(ApplicationPackageResult_Success))]
    [KnownTypeAttribute(typeof(ApplicationPackageResult_Success_UpToDate))]
    [KnownTypeAttribute(typeof(ApplicationPackageResult_Success_DownloadRequired))]
    public partial class ApplicationPackageResult {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ApplicationPackageResult_Failure : ApplicationPackageResult {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Error { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ApplicationPackageResult_Success : ApplicationPackageResult {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string WelcomeMessage { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ApplicationPackageResult_Success_UpToDate : ApplicationPackageResult_Success {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ApplicationPackageResult_Success_DownloadRequired : ApplicationPackageResult_Success {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public List<FileContainer> Files { get; set; }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string MainModule { get; set; }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Version { get; set; }
        
        [DataMemberAttribute(Order=3)]
        public bool Cacheable { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class FileContainer {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string FileName { get; set; }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public byte[] FileData { get; set; }
    }
}
