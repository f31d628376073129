using System;
using System.CodeDom.Compiler;
using System.ServiceModel;

// This file is the fundamental WCF references to the web services
namespace NorteTia.API.AppLoader
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AppLoader.AppLoaderWebServiceSoap")]
    public interface AppLoaderWebServiceSoap {
        
        // CODEGEN: Generating message contract since the wrapper namespace (http://tempuri.org/) of message PreDownloadApplicationFromVersionRequest does not match the default value (http://tempuri.org/)
        // CODEGEN: Generating message contract since the wrapper name (PreDownloadApplicationFromVersion) of message PreDownloadApplicationFromVersionRequest does not match the default value (PreDownloadApplicationFromVersion)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PreDownloadApplicationFromVersion", ReplyAction="*")]
        PreDownloadApplicationFromVersionResponse PreDownloadApplicationFromVersion(PreDownloadApplicationFromVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PreDownloadApplicationFromVersion", ReplyAction="*")]
        System.IAsyncResult BeginPreDownloadApplicationFromVersion(PreDownloadApplicationFromVersionRequest request, System.AsyncCallback callback, object asyncState);
        
        PreDownloadApplicationFromVersionResponse EndPreDownloadApplicationFromVersion(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper namespace (http://tempuri.org/) of message DownloadApplicationFromVersionRequest does not match the default value (http://tempuri.org/)
        // CODEGEN: Generating message contract since the wrapper name (DownloadApplicationFromVersion) of message DownloadApplicationFromVersionRequest does not match the default value (DownloadApplicationFromVersion)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DownloadApplicationFromVersion", ReplyAction="*")]
        DownloadApplicationFromVersionResponse DownloadApplicationFromVersion(DownloadApplicationFromVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DownloadApplicationFromVersion", ReplyAction="*")]
        System.IAsyncResult BeginDownloadApplicationFromVersion(DownloadApplicationFromVersionRequest request, System.AsyncCallback callback, object asyncState);
        
        DownloadApplicationFromVersionResponse EndDownloadApplicationFromVersion(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper namespace (http://tempuri.org/) of message AuditRequest does not match the default value (http://tempuri.org/)
        // CODEGEN: Generating message contract since the wrapper name (Audit) of message AuditRequest does not match the default value (Audit)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Audit", ReplyAction="*")]
        AuditResponse Audit(AuditRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Audit", ReplyAction="*")]
        System.IAsyncResult BeginAudit(AuditRequest request, System.AsyncCallback callback, object asyncState);
        
        AuditResponse EndAudit(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper namespace (http://tempuri.org/) of message PublishRequest does not match the default value (http://tempuri.org/)
        // CODEGEN: Generating message contract since the wrapper name (Publish) of message PublishRequest does not match the default value (Publish)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Publish", ReplyAction="*")]
        PublishResponse Publish(PublishRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Publish", ReplyAction="*")]
        System.IAsyncResult BeginPublish(PublishRequest request, System.AsyncCallback callback, object asyncState);
        
        PublishResponse EndPublish(System.IAsyncResult result);
    }
    
    public enum RemoteApplicationExecutionResult
    {
        Success, Failure, UserCanceled
    }
}
