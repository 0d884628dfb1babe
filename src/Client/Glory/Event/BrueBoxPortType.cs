namespace AutomaticCashManager.Client.Glory.Event
{
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Threading.Tasks;

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://www.glory.co.jp/bruebox.wsdl", ConfigurationName = "Client.Glory.Event.BrueBoxPortType")]
    public interface BrueBoxPortType
    {
        [OperationContractAttribute(Action="BbxEventOperation", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        BbxEventOperationResponse BbxEventOperation(BbxEventOperationRequest request);
        
        [OperationContractAttribute(Action="BbxEventOperation", ReplyAction="*")]
        Task<BbxEventOperationResponse> BbxEventOperationAsync(BbxEventOperationRequest request);
    }
}
