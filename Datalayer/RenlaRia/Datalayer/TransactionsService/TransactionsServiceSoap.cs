#pragma warning disable 1591

namespace RenlaRia.Datalayer.TransactionsService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TransactionsService.TransactionsServiceSoap")]
    public interface TransactionsServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MARK_TRANSACTIONS_STATUS", ReplyAction="*")]
        RenlaRia.Datalayer.TransactionsService.MARK_TRANSACTIONS_STATUSResponse MARK_TRANSACTIONS_STATUS(RenlaRia.Datalayer.TransactionsService.MARK_TRANSACTIONS_STATUSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MARK_TRANSACTIONS_STATUS", ReplyAction="*")]
        System.Threading.Tasks.Task<RenlaRia.Datalayer.TransactionsService.MARK_TRANSACTIONS_STATUSResponse> MARK_TRANSACTIONS_STATUSAsync(RenlaRia.Datalayer.TransactionsService.MARK_TRANSACTIONS_STATUSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Add_TRANSACTIONS_RETURN_INT", ReplyAction="*")]
        RenlaRia.Datalayer.TransactionsService.Add_TRANSACTIONS_RETURN_INTResponse Add_TRANSACTIONS_RETURN_INT(RenlaRia.Datalayer.TransactionsService.Add_TRANSACTIONS_RETURN_INTRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Add_TRANSACTIONS_RETURN_INT", ReplyAction="*")]
        System.Threading.Tasks.Task<RenlaRia.Datalayer.TransactionsService.Add_TRANSACTIONS_RETURN_INTResponse> Add_TRANSACTIONS_RETURN_INTAsync(RenlaRia.Datalayer.TransactionsService.Add_TRANSACTIONS_RETURN_INTRequest request);
    }
}
#pragma warning restore 1591
