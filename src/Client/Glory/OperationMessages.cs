/*
 * Holds the unwrapped message contracts that the FCC's SOAP operations send and receive, one
 * request and one response class per operation. FccOperator packs each request object into its
 * contract and sends it through a BrueBoxPortType channel. It then reads the single body member of
 * the reply contract. Every member is bound to the same namespace as FccEventControler.Namespace,
 * so the body elements match the XmlType and XmlRoot attributes of the classes they carry.
 */
namespace AutomaticCashManager.Client.Glory
{
    // Message contracts of the operations that FccOperator calls: each has one body member, the
    // AutomaticCashManager.Glory class that goes on the wire as the body element.
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class RegisterEventOperationRequest
    {
        /// <summary>
        /// IsWrapped = false puts the member's element directly in the SOAP Body, with no wrapper
        /// element named after the contract. No Name is given, so the element is named after the
        /// field, and renaming a field changes what goes on the wire.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.RegisterEventRequest RegisterEventRequest;
    }

    /// <summary>
    /// Responses mirror their request. When the expected body element is missing from a reply, the
    /// member stays null, and FccOperator.call replaces it with a response whose result is -1.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class RegisterEventOperationResponse
    {
        /// <summary>
        /// This text must stay equal to FccEventControler.Namespace; if one changes without the
        /// other, the body elements are no longer read.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.RegisterEventResponse RegisterEventResponse;
    }

    /// <summary>
    /// Unlike the other request contracts, this one has no Operation in its name.
    /// FccOperator.GetStatusAsync sends it through the channel's GetStatusAsync.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class GetStatusRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.StatusRequest StatusRequest;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class GetStatusResponse
    {
        /// <summary>
        /// BbxEventOperationRequest also uses the StatusResponse class, so one type reads a status
        /// both from a call reply and from a posted event.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.StatusResponse StatusResponse;
    }

    /// <summary>
    /// The change call is the only one that FccOperator bounds with _changeTimeout instead of
    /// _timeout.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class ChangeOperationRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.ChangeRequest ChangeRequest;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class ChangeOperationResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.ChangeResponse ChangeResponse;
    }

    /// <summary>
    /// FccOperator sends the cancel on a channel of its own under the ordinary timeout. It can
    /// therefore be sent while a change call is still waiting for its reply.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class ChangeCancelOperationRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.ChangeCancelRequest ChangeCancelRequest;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class ChangeCancelOperationResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.ChangeCancelResponse ChangeCancelResponse;
    }

    /// <summary>
    /// FccOperator sends StartCashin, EndCashin and CashinCancel as three separate calls, each on a
    /// fresh channel.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class StartCashinOperationRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.StartCashinRequest StartCashinRequest;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class StartCashinOperationResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.StartCashinResponse StartCashinResponse;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class EndCashinOperationRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.EndCashinRequest EndCashinRequest;
    }

    /// <summary>
    /// A reply with no EndCashinResponse element, like any other missing body, becomes a result -1
    /// response.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class EndCashinOperationResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.EndCashinResponse EndCashinResponse;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class CashinCancelOperationRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.CashinCancelRequest CashinCancelRequest;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class CashinCancelOperationResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.CashinCancelResponse CashinCancelResponse;
    }

    /// <summary>
    /// Reached only through FccOperator.CashoutAsync, bounded by the ordinary timeout.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class CashoutOperationRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.CashoutRequest CashoutRequest;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class CashoutOperationResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.CashoutResponse CashoutResponse;
    }

    /// <summary>
    /// InventoryResponse can also arrive inside a posted BbxEventRequest, where FccEventControler
    /// raises Received_InventoryResponse.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class InventoryOperationRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.InventoryRequest InventoryRequest;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class InventoryOperationResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.InventoryResponse InventoryResponse;
    }

    /// <summary>
    /// Reached only through FccOperator.CollectAsync.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class CollectOperationRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.CollectRequest CollectRequest;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class CollectOperationResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.CollectResponse CollectResponse;
    }

    /// <summary>
    /// Reached only through FccOperator.ResetAsync, under the ordinary timeout like every call
    /// except the change.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class ResetOperationRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.ResetRequest ResetRequest;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class ResetOperationResponse
    {
        /// <summary>
        /// As with every response here, the field may be null after a reply, and FccOperator.call
        /// handles that case.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.glory.co.jp/bruebox.xsd", Order = 0)]
        public AutomaticCashManager.Glory.ResetResponse ResetResponse;
    }
}
