namespace MeridianConfigurator.AlriNoService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="AlriNoService.AlriNoService")]
    public interface AlriNoService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:AlriNoService/GetFoodSreverPriceListPath", ReplyAction="urn:AlriNoService/GetFoodSreverPriceListPathResponse")]
        string GetFoodSreverPriceListPath(string foodServerUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:AlriNoService/GetFoodSreverFullWebMenuPath", ReplyAction="urn:AlriNoService/GetFoodSreverFullWebMenuPathResponse")]
        string GetFoodSreverFullWebMenuPath(string foodServerUID);
    }
}
