namespace MeridianConfigurator.AlriNoService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AlriNoServiceClient : System.ServiceModel.ClientBase<AlriNoService>, AlriNoService {

        public AlriNoServiceClient() {
        }

        public AlriNoServiceClient(string endpointConfigurationName) :
            base(endpointConfigurationName) {
        }

        public AlriNoServiceClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress) {
        }

        public AlriNoServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress) {
        }

        public AlriNoServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress) {
        }

        public string GetFoodSreverPriceListPath(string foodServerUID)
        {
            return base.Channel.GetFoodSreverPriceListPath(foodServerUID);
        }

        public string GetFoodSreverFullWebMenuPath(string foodServerUID)
        {
            return base.Channel.GetFoodSreverFullWebMenuPath(foodServerUID);
        }
    }
}
