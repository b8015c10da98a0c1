namespace TestWebForm.raltevo {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    
    /// <summary>
    /// Client side of the service's MySoapHeader header; Service1.Test and Echo send it and read it back (InOut).
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public class MySoapHeader : System.Web.Services.Protocols.SoapHeader {
        
        public string name;
    }
}
