/*
 * A page that sends sample data and text to a SOAP service through the generated proxy and shows
 * the result. Each request builds a fresh DataSet with a Person table in InitializeComponent,
 * which OnInit calls. The Test button fills that table with three rows and sends it. The Echo
 * button sends a single string. Both handlers time the remote call and write either a numbered
 * result or the exception message into the status box, advancing a counter that all requests
 * share.
 */
namespace TestWebForm {
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    
    public class WebForm1 : System.Web.UI.Page {
        
        protected System.Web.UI.WebControls.Button ButtonTest;

        protected System.Web.UI.WebControls.TextBox TextBoxStatus;

        protected System.Web.UI.WebControls.Panel Panel2;

        protected System.Web.UI.WebControls.Label Label2;

        protected System.Web.UI.WebControls.CheckBox CheckBoxException;

        protected System.Data.DataTable dataTablePerson;
        
        protected System.Data.DataColumn dataColumnID;
        
        protected System.Data.DataColumn dataColumnFirstName;
        
        protected System.Data.DataColumn dataColumnLastName;
        
        protected System.Data.DataColumn dataColumnDT;
        
        protected System.Web.UI.WebControls.Label Label1;
        
        protected System.Data.DataSet dataSetTEST;
        
        protected System.Web.UI.WebControls.Button ButtonEcho;
        
        /// <summary>
        /// Static, so one value is shared by every page instance and every request in the
        /// application. It advances only after a call returns without throwing, so a failed call
        /// leaves the next number unchanged.
        /// </summary>
        private static int m_counter = 0;
        
        private void Page_Load(object sender, System.EventArgs e) {
        }
        
        /// <summary>
        /// InitializeComponent runs before base.OnInit, so the DataSet is built and the click and
        /// Load handlers are attached before the Init event and the later page events fire.
        /// </summary>
        protected override void OnInit(EventArgs e) {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            this.InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.dataSetTEST = new System.Data.DataSet();
            this.dataTablePerson = new System.Data.DataTable();
            this.dataColumnID = new System.Data.DataColumn();
            this.dataColumnFirstName = new System.Data.DataColumn();
            this.dataColumnLastName = new System.Data.DataColumn();
            this.dataColumnDT = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetTEST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePerson)).BeginInit();
            this.ButtonTest.Click += new System.EventHandler(this.ButtonTest_Click);
            // 
            // dataSetTEST
            // 
            this.dataSetTEST.DataSetName = "DataSetTEST";
            this.dataSetTEST.Locale = new System.Globalization.CultureInfo("en-CA");
            this.dataSetTEST.Tables.AddRange(new System.Data.DataTable[] {
                        this.dataTablePerson});
            // 
            // dataTablePerson
            // 
            this.dataTablePerson.Columns.AddRange(new System.Data.DataColumn[] {
                        this.dataColumnID,
                        this.dataColumnFirstName,
                        this.dataColumnLastName,
                        this.dataColumnDT});
            this.dataTablePerson.TableName = "Person";
            // 
            // dataColumnID
            // 
            this.dataColumnID.ColumnName = "ID";
            this.dataColumnID.DataType = typeof(System.Guid);
            // 
            // dataColumnFirstName
            // 
            this.dataColumnFirstName.ColumnName = "FirstName";
            // 
            // dataColumnLastName
            // 
            this.dataColumnLastName.ColumnName = "LastName";
            // 
            // dataColumnDT
            // 
            this.dataColumnDT.ColumnName = "DT";
            this.dataColumnDT.DataType = typeof(System.DateTime);
            this.ButtonEcho.Click += new System.EventHandler(this.ButtonEcho_Click);
            this.Load += new System.EventHandler(this.Page_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetTEST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePerson)).EndInit();
        }
        
        private void ButtonTest_Click(object sender, System.EventArgs e) {
            try {
                TestWebForm.raltevo.Service1 service = new TestWebForm.raltevo.Service1();
                service.MySoapHeaderValue = new TestWebForm.raltevo.MySoapHeader();
                service.MySoapHeaderValue.name = "John Sample";
                service.MySoapHeaderValue.Actor = "administrator";
                service.MySoapHeaderValue.MustUnderstand = true;
                // The DataSet is rebuilt on every request, so the table starts empty here and each
                // click sends exactly three rows, each with a new Guid and the current local time.
                System.Data.DataTable dt = this.dataSetTEST.Tables["Person"];
                for (int i = 0; (i < 3); i++) {
                    System.Data.DataRow dr;
                    dr = dt.NewRow();
                    dr["ID"] = System.Guid.NewGuid();
                    dr["DT"] = System.DateTime.Now;
                    dr["FirstName"] = "John";
                    dr["LastName"] = "Sample";
                    dt.Rows.Add(dr);
                }
                // This placeholder only satisfies the out argument; the proxy overwrites it with
                // whatever the response carries.
                object[] obj = new object[0];
                // Checking the box replaces the message with the literal text throw, and that text
                // is what the service receives.
                string text = ((this.CheckBoxException.Checked == true) ? "throw" : "This is a Soap Probe Test");
                System.Guid guid = System.Guid.NewGuid();
                // DateTime ticks are 100 ns each, so dividing by TicksPerMillisecond (10000) below gives
                // milliseconds; for example, 1,250,000 ticks is 125 ms.
                long start = System.DateTime.Now.Ticks;
                System.Data.DataSet ds = service.Test(text, this.dataSetTEST, m_counter, guid, System.DateTime.Now, out obj);
                long end = System.DateTime.Now.Ticks;
                // Integer division truncates, so 1,259,999 elapsed ticks show as 125ms. The number
                // shown is the counter value before this call's increment.
                this.TextBoxStatus.Text = string.Format("#{0} - Done [time={1}ms]", m_counter, ((end - start) / System.TimeSpan.TicksPerMillisecond));
                m_counter = (m_counter + 1);
            }
            catch (System.Exception ex) {
                // Any failure lands here, whether a SOAP fault from the service or a connection or
                // configuration error, and the status box shows only its message.
                this.TextBoxStatus.Text = ex.Message;
            }
        }
        
        private void ButtonEcho_Click(object sender, System.EventArgs e) {
            try {
                TestWebForm.raltevo.Service1 service = new TestWebForm.raltevo.Service1();
                // The page sets the second header only for Echo, because this is the only
                // operation that sends it rather than just reading it back.
                service.MySoapHeader2Value = new TestWebForm.raltevo.MySoapHeader2();
                service.MySoapHeader2Value.address = "Springfield";
                service.MySoapHeaderValue = new TestWebForm.raltevo.MySoapHeader();
                service.MySoapHeaderValue.name = "John Sample";
                service.MySoapHeaderValue.Actor = "administrator";
                service.MySoapHeaderValue.MustUnderstand = true;
                string text = ((this.CheckBoxException.Checked == true) ? "throw" : "This is a test message.");
                long start = System.DateTime.Now.Ticks;
                string s = service.Echo(text);
                long end = System.DateTime.Now.Ticks;
                // The echoed reply appears before the timing line, which uses the same truncating
                // millisecond calculation as the Test handler.
                this.TextBoxStatus.Text = string.Format("#{0}: {1}\n Done [time={2}ms]", m_counter, s, ((end - start) / System.TimeSpan.TicksPerMillisecond));
                m_counter = (m_counter + 1);
            }
            catch (System.Exception ex) {
                this.TextBoxStatus.Text = ex.Message;
            }
        }
    }
}
