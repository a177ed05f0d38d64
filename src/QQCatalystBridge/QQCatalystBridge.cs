namespace FSCBridgeToQQCatalyst.QQCatalystBridge {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumResponseType", Namespace="http://schemas.datacontract.org/2004/07/QQBridgeContracts")]
    public enum EnumResponseType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Url = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FileLocation = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Message = 2,
    }

    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="QQBridgeResponse", Namespace="http://schemas.datacontract.org/2004/07/QQBridgeContracts")]
    public partial class QQBridgeResponse : object {
    }

    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="CompositeType", Namespace="http://schemas.datacontract.org/2004/07/QQBridgeContracts")]
    public partial class CompositeType : object {
    }

    /// <summary>
    /// The fault BridgetoCatalyst answers with when it refuses the data.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/QQBridgeService")]
    public partial class ErrorDetail : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage { get; set; }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="QQCatalystBridge.IBridgeFromCatalyst")]
    public interface IBridgeFromCatalyst {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridgeFromCatalyst/BridgePolicy", ReplyAction="http://tempuri.org/IBridgeFromCatalyst/BridgePolicyResponse")]
        QQBridgeResponse BridgePolicy(string bridgeCode, string bridgeData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridgeFromCatalyst/GetDataUsingDataContract", ReplyAction="http://tempuri.org/IBridgeFromCatalyst/GetDataUsingDataContractResponse")]
        CompositeType GetDataUsingDataContract(CompositeType composite);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridgeFromCatalyst/BridgetoCatalyst", ReplyAction="http://tempuri.org/IBridgeFromCatalyst/BridgetoCatalystResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorDetail), Action="http://tempuri.org/IBridgeFromCatalyst/BridgetoCatalystErrorDetailFault", Name="ErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/QQBridgeService")]
        string BridgetoCatalyst(string bridgeCode, string bridgeData, string VendorId, string VendorPassword);
    }
}
