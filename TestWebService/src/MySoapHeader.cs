/*
 * SOAP header type carrying one public name string, used by Service1.
 */
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace TestWebService
{
	public class MySoapHeader : System.Web.Services.Protocols.SoapHeader
	{
		public string name;
		public MySoapHeader()
		{
		}
	}
}
