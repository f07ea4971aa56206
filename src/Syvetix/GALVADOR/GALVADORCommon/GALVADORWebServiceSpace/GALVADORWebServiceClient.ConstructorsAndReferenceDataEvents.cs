/*
 * Declares a WCF client's completion events for asynchronous reference-data and specification
 * lookups, and the constructors that choose how its endpoint is configured. Each event is raised
 * with its own event-args type when the matching asynchronous call finishes, so a caller
 * subscribes before starting that call. Two constructors also store a username and password in the
 * client credentials, which the binding's security can then send with each request. The other
 * constructors only pass configuration names, addresses or bindings on to the ClientBase base
 * class. Warning 1591, for public members without XML documentation, is turned off for the file
 * and restored at its end.
 */
#pragma warning disable 1591

namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace {
    public partial class GALVADORWebServiceClient : System.ServiceModel.ClientBase<GALVADORWebService>, GALVADORWebService {
        
        /// <remarks/>
        public event System.EventHandler<GetAllEFilingsCompletedEventArgs> GetAllEFilingsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetAllEPaymentsCompletedEventArgs> GetAllEPaymentsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetAllEPaymentFrequenciesCompletedEventArgs> GetAllEPaymentFrequenciesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetHTMLForSYSADEXHistoryCompletedEventArgs> GetHTMLForSYSADEXHistoryCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetAllAgenciesCompletedEventArgs> GetAllAgenciesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetAllJurisdictionsCompletedEventArgs> GetAllJurisdictionsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetAllHolidaysCompletedEventArgs> GetAllHolidaysCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetAtlasEFilingCompletedEventArgs> GetAtlasEFilingCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetAtlasEPaymentCompletedEventArgs> GetAtlasEPaymentCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetOldToNewLocalCodeConversionMappingCompletedEventArgs> GetOldToNewLocalCodeConversionMappingCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetPSDReportingInfosCompletedEventArgs> GetPSDReportingInfosCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetLocalJurisdictionNameFromLocalJurisdictionCompletedEventArgs> GetLocalJurisdictionNameFromLocalJurisdictionCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetTransmitterControlCodeCompletedEventArgs> GetTransmitterControlCodeCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetSpecsCompletedEventArgs> GetSpecsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetSpecsBySourceWorkspaceTypeCompletedEventArgs> GetSpecsBySourceWorkspaceTypeCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetXSDSchemaForSpecCompletedEventArgs> GetXSDSchemaForSpecCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetOHEntityAlphaCodeMappingsCompletedEventArgs> GetOHEntityAlphaCodeMappingsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetKentonLocalTaxDetailsCompletedEventArgs> GetKentonLocalTaxDetailsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<Get1099BoxMappingsCompletedEventArgs> Get1099BoxMappingsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<Get1099BoxMappingsWithYearCompletedEventArgs> Get1099BoxMappingsWithYearCompleted;
        
        /// <remarks/>
        public GALVADORWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress address, string clientUsername, string clientPassword) : 
                base(binding, address) {
			// Sets the endpoint's contract type to the service interface after the base
			// constructor has built the endpoint from the binding and address, before any channel
			// is opened.
			this.Endpoint.Contract.ContractType = typeof(GALVADORWebService);
            // Credentials are stored on the client before any call; WCF makes client credentials
            // read-only once the channel factory opens, so they cannot be changed here after first
            // use.
            ClientCredentials.UserName.UserName = clientUsername;
            // The password goes with the username above; whether either is sent depends on the
            // security mode of the binding passed in.
            ClientCredentials.UserName.Password = clientPassword;
        }
        
        /// <remarks/>
        public GALVADORWebServiceClient(string clientUsername, string clientPassword, bool notUsed) {
            // This constructor calls the parameterless base constructor, so the endpoint comes
            // from the application configuration. The bool is never read; it keeps this overload's
            // signature apart from the constructor taking endpointConfigurationName and
            // remoteAddress, which also takes two strings.
            this.ClientCredentials.UserName.UserName = clientUsername;
            // As with the binding-based constructor, the credentials only take effect if the
            // configured binding requests username authentication.
            this.ClientCredentials.UserName.Password = clientPassword;
        }
        
        /// <remarks/>
        public GALVADORWebServiceClient() {
        }
        
        /// <remarks/>
        public GALVADORWebServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public GALVADORWebServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public GALVADORWebServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public GALVADORWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
    }
}
#pragma warning restore 1591
