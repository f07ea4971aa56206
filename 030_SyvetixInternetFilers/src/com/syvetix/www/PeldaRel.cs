namespace Syvetix.InternetFilers.com.syvetix.www {

    /// <summary>
    /// The internet filers' client of the PeldaRel service: the service's own client (023), at
    /// the host's "PeldaRelSpace.PeldaRelSoap" client endpoint.
    /// </summary>
    public class PeldaRel : TalveNix.PeldaRelSpace.PeldaRelSoapClient {
    }
}
