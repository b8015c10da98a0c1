/*
 * SOAP header type carrying one public address string, filled by Service1.Test.
 */
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace TestWebService
{
	public class MySoapHeader2 : System.Web.Services.Protocols.SoapHeader
	{
		public string address;

		public MySoapHeader2()
		{
		}
	}
}
