namespace DLMSWebAPI.DLMSBiztalkSrv {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="DLMSBiztalkSrv.IDLMSWCFService")]
    public interface IDLMSWCFService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDLMSWCFService/AcceptDLMSRequest", ReplyAction="http://tempuri.org/IDLMSWCFService/AcceptDLMSRequestResponse")]
        int AcceptDLMSRequest(DLMSWebAPI.DLMSBiztalkSrv.DLMSRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDLMSWCFService/AcceptDLMSRequest", ReplyAction="http://tempuri.org/IDLMSWCFService/AcceptDLMSRequestResponse")]
        System.Threading.Tasks.Task<int> AcceptDLMSRequestAsync(DLMSWebAPI.DLMSBiztalkSrv.DLMSRequest Request);
    }
}
