using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ServiceModel;

// This file is the fundamental WCF references to the web services
namespace NorteTia.API.AppLoader3
{
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName = "AppLoader3.AppLoaderWebServiceSoap")]
    public interface AppLoaderWebServiceSoap
    {
        // CODEGEN: Generating message contract since the wrapper namespace (http://tempuri.org/) of message PreDownloadApplicationFromVersionRequest does not match the default value (http://tempuri.org/)
        // CODEGEN: Generating message contract since the wrapper name (PreDownloadApplicationFromVersion) of message PreDownloadApplicationFromVersionRequest does not match the default value (PreDownloadApplicationFromVersion)
        [OperationContract(Action = "http://tempuri.org/PreDownloadApplicationFromVersion", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        PreDownloadApplicationFromVersionResponse PreDownloadApplicationFromVersion(PreDownloadApplicationFromVersionRequest request);

        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/PreDownloadApplicationFromVersion", ReplyAction = "*")]
        IAsyncResult BeginPreDownloadApplicationFromVersion(PreDownloadApplicationFromVersionRequest request, AsyncCallback callback, object asyncState);

        PreDownloadApplicationFromVersionResponse EndPreDownloadApplicationFromVersion(IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper namespace (http://tempuri.org/) of message DownloadApplicationFromVersionRequest does not match the default value (http://tempuri.org/)
        // CODEGEN: Generating message contract since the wrapper name (DownloadApplicationFromVersion) of message DownloadApplicationFromVersionRequest does not match the default value (DownloadApplicationFromVersion)
        [XmlSerializerFormat(SupportFaults = true)]
        [OperationContract(Action = "http://tempuri.org/DownloadApplicationFromVersion", ReplyAction = "*")]
        DownloadApplicationFromVersionResponse DownloadApplicationFromVersion(DownloadApplicationFromVersionRequest request);

        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/DownloadApplicationFromVersion", ReplyAction = "*")]
        IAsyncResult BeginDownloadApplicationFromVersion(DownloadApplicationFromVersionRequest request, AsyncCallback callback, object asyncState);

        DownloadApplicationFromVersionResponse EndDownloadApplicationFromVersion(IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper namespace (http://tempuri.org/) of message AuditRequest does not match the default value (http://tempuri.org/)
        // CODEGEN: Generating message contract since the wrapper name (Audit) of message AuditRequest does not match the default value (Audit)
        [OperationContract(Action = "http://tempuri.org/Audit", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        AuditResponse Audit(AuditRequest request);

        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/Audit", ReplyAction = "*")]
        IAsyncResult BeginAudit(AuditRequest request, AsyncCallback callback, object asyncState);

        AuditResponse EndAudit(IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper namespace (http://tempuri.org/) of message PublishRequest does not match the default value (http://tempuri.org/)
        // CODEGEN: Generating message contract since the wrapper name (Publish) of message PublishRequest does not match the default value (Publish)
        [XmlSerializerFormat(SupportFaults = true)]
        [OperationContract(Action = "http://tempuri.org/Publish", ReplyAction = "*")]
        PublishResponse Publish(PublishRequest request);

        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/Publish", ReplyAction = "*")]
        IAsyncResult BeginPublish(PublishRequest request, AsyncCallback callback, object asyncState);

        PublishResponse EndPublish(IAsyncResult result);
    }
}
