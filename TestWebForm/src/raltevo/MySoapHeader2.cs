namespace TestWebForm.raltevo {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    
    /// <summary>
    /// Client side of the service's MySoapHeader2 header; Service1.Test only reads it back (Out); Echo sends it and reads it back (InOut).
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public class MySoapHeader2 : System.Web.Services.Protocols.SoapHeader {
        
        public string address;
    }
}
