using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Configuration;
using System.Data.OleDb;

namespace cyverio {
	public class LoadProjects : System.Web.UI.Page {

		OleDbConnection conn1=null;//open database as conn1
		OleDbCommand comm1=null;//create object comm1
		OleDbDataReader read1=null;//read from database as reader
		string sqlString=null;//build sql string
		string projectID=null;//just project id in string
		string project=null;//only project in string
		string web=null;//only web in string
		string comment=null;//only comments in string
		string order=null;//only order-s in string
		string visible=null;//all visible flags in string

		private void Page_Load(object sender, System.EventArgs e) {//executed automatically -very important method
			loadProjects();//load projects into string   
		}
		
		private void loadProjects() {

			//loads all projects from database

			//1.open database
			conn1=new OleDbConnection(ConfigurationSettings.AppSettings["dbCyverio"]);
			//2.build sql string-all cols from database GL_LoadProject table
			sqlString="SELECT * FROM GL_LoadProject";
			//3.open sql object-taki jest pattern-send transaction to database-perform query
			comm1=new OleDbCommand(sqlString,conn1);//set query
			//4.open/read the database to communicate to database server- possible error now !
			try{
			conn1.Open();//open database to be able to read
			read1=comm1.ExecuteReader();//return value
			//5.read all rows from GL_LoadProject table-Key is always string-not very flexibile
			while(read1.Read()){
				// Every value is followed by "*", so each list ends with a trailing "*". The lists
				// stay parallel by row position.
				projectID=projectID+read1["ProjectID"]+"*";
				// Only the free-text columns are escaped, so an "&" or "=" inside them cannot
				// split the name=value pairs written below.
				project=project+Uri.EscapeDataString(read1["Project"].ToString())+"*";
				web=web+Uri.EscapeDataString(read1["Web"].ToString())+"*";
				comment=comment+Uri.EscapeDataString(read1["Comment"].ToString())+"*";
				order=order+read1["Order"]+"*";
				visible=visible+read1["Visible"]+"*";
			}
			}finally{
			//6.close all
			if(read1!=null)read1.Close();
			// The reader is closed first. It is still null if Open or ExecuteReader threw.
			conn1.Close();
			}

			// The lists start as null, which concatenation treats as empty. An empty table writes
			// "projectID=end".
			Response.Write("projectID="+projectID+"end");
			Response.Write("&project="+project+"end");
			Response.Write("&web="+web+"end");
			Response.Write("&comment="+comment+"end");
			Response.Write("&order="+order+"end");
			Response.Write("&visible="+visible+"end");
			
			// This pair is written last, after every list is complete.
			Response.Write("&kraj=true");

		}
		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e) {
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		private void InitializeComponent(){	
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
