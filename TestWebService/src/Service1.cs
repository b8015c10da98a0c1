/*
 * A test SOAP service with two web methods that set reply headers and throw on demand. Both
 * methods require soapheader and overwrite its name before it is sent back. Test echoes the
 * DataSet and fills an out array from its inputs. Echo returns the text with a timestamp.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace TestWebService
{
	public class Service1 : System.Web.Services.WebService
	{
		public MySoapHeader soapheader;
		public MySoapHeader2 soapheader2;

		#region Component Designer generated code
		
		//Required by the Web Services Designer 
		private IContainer components = null;
				
		public Service1()
		{
			InitializeComponent();
		}
		
		private void InitializeComponent()
		{
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		
		#endregion

		/// <summary>
		/// soapheader2 is sent only in the reply, so Test creates a new instance before setting
		/// address.
		/// </summary>
		[
    	SoapHeader("soapheader", Direction = SoapHeaderDirection.InOut, Required = true),
    	SoapHeader("soapheader2", Direction = SoapHeaderDirection.Out, Required = true),
		WebMethod()]
		public DataSet Test(string text, DataSet ds, out object [] obj, int counter, Guid guid,
				DateTime dt) 
		{
			soapheader.name = "Sample Person";
			soapheader2 = new MySoapHeader2();
			soapheader2.address = "sample.person@mail.example";

			// Text such as "throwX" raises the test exception instead of returning a result.
			if (text.StartsWith("throw"))
				throw new Exception("This is an exception test");

			// The prefix increment puts counter + 1 in the last slot: a counter of 4 yields 5.
			obj = new object[] { "This is a test", guid,
				text, dt, ++counter };

			return ds;
		}

		/// <summary>
		/// Both headers go in and out here, but only soapheader's name is changed.
		/// </summary>
		[
    	WebMethod(),
    	SoapHeader("soapheader", Direction = SoapHeaderDirection.InOut, Required = true),
    	SoapHeader("soapheader2", Direction = SoapHeaderDirection.InOut, Required = true)]
		public string Echo(string text)
		{
			soapheader.name = "Sample Person";

			if (text.StartsWith("throw"))
				throw new Exception("This is an exception test");

			// The result is the server's current local time, then ": ", then the text.
			return DateTime.Now.ToString() + ": " + text;
		}
	}
}
