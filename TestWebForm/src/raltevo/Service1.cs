/*
 * A client proxy that calls a SOAP service's Test and Echo operations over HTTP. It relies on
 * SoapHttpClientProtocol to serialize arguments, headers and replies. The constructor picks the
 * endpoint URL. The framework reads and writes the two public header fields on each call according
 * to the SoapHeader attributes, so callers set them before invoking. Each operation has a blocking
 * form and a Begin/End pair, and each unpacks the object array from Invoke or EndInvoke, where
 * index 0 is the return value and later indexes are out parameters in order.
 */
namespace TestWebForm.raltevo {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Data;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(object[]))]
    [System.Web.Services.WebServiceBindingAttribute(Name="Service1Soap", Namespace="http://tempuri.org/")]
    public class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The SoapHeader attributes bind to this field by its name, so renaming it means changing
        /// those attribute strings too.
        /// </summary>
        public MySoapHeader MySoapHeaderValue;
        
        public MySoapHeader2 MySoapHeader2Value;
        
        public Service1() {
            // An app-settings entry under this key overrides the built-in default endpoint; the
            // default is used only when the key is missing.
            string urlSetting = System.Configuration.ConfigurationSettings.AppSettings["TestWebForm.raltevo.Service1"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://devhost.example/testwebservice/service1.asmx";
            }
        }
        
        /// <summary>
        /// With Out direction, this header is not sent with Test, but the response fills it in when
        /// the header is present.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeader2Value", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Test", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        public System.Data.DataSet Test(string text, System.Data.DataSet ds, int counter, System.Guid guid, System.DateTime dt, out object[] obj) {
            object[] results = this.Invoke("Test", new object[] {
                        text,
                        ds,
                        counter,
                        guid,
                        dt});
            // results[1] is the obj out parameter and results[0] is the returned DataSet; a null
            // in either slot casts to null rather than throwing.
            obj = ((object[])(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult  BeginTest(string text, System.Data.DataSet ds, int counter, System.Guid guid, System.DateTime dt, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Test", new object[] {
                        text,
                        ds,
                        counter,
                        guid,
                        dt}, callback, asyncState);
        }
        
        /// <summary>
        /// Pass the IAsyncResult from BeginTest; EndInvoke waits for the reply, which is then
        /// unpacked in the same order as in Test.
        /// </summary>
        public System.Data.DataSet EndTest(System.IAsyncResult asyncResult, out object[] obj) {
            object[] results = this.EndInvoke(asyncResult);
            obj = ((object[])(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Both headers are in-out here, so whatever the caller puts in MySoapHeader2Value goes out
        /// with Echo and can come back changed.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeader2Value", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Echo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Echo(string text) {
            object[] results = this.Invoke("Echo", new object[] {
                        text});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult  BeginEcho(string text, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Echo", new object[] {
                        text}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginEcho; results[0] holds the echoed string.
        /// </summary>
        public string EndEcho(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}
