namespace RenlaRia.Datalayer.TransactionsService {
    
    // The message types of TransactionsServiceSoap; nothing calls the service, so they carry no members.
    public class MARK_TRANSACTIONS_STATUSRequest {
    }
    
    public class MARK_TRANSACTIONS_STATUSResponse {
    }
    
    public class Add_TRANSACTIONS_RETURN_INTRequest {
    }
    
    public class Add_TRANSACTIONS_RETURN_INTResponse {
    }
}
