/*
 * Reads and writes a password-protected Jet (Access) database through OleDb. GetDataSet builds a
 * Jet connection string from a fixed data-source path and the password that getunpass assembles,
 * then creates an adapter with a command builder and fills a new DataSet. The parameterless
 * overload supplies the F_SOURCE_CODES query. SaveDataset reuses the adapter and connection string
 * left in the fields by the last GetDataSet or testDataSet call, so one of those must run first.
 * testDataSet opens a database path given by the caller, with no password part in the connection
 * string, and reports failure as a message string.
 */
using System;
using System.Data; 
using System.Windows.Forms; 
using System.Data.OleDb; 

namespace ClassLibrary
{
	public class ClassMDB
	{
		
		/// <summary>
		/// Adapter created by the most recent GetDataSet or testDataSet. SaveDataset uses it, and
		/// it stays null until one of those runs.
		/// </summary>
		private OleDbDataAdapter dest;

		/// <summary>
		/// Connection string of the last load. It is also passed as the table name to Fill, so
		/// filled tables are named after this string.
		/// </summary>
		private string sDataBase="";

		
		
		public ClassMDB()
		{
			
		}

        /// <summary>
        /// Builds the database password by concatenating seven entries of the array, at indexes 3,
        /// 7, 12, 14, 17, 19 and 24, in that order. The other entries are not read.
        /// </summary>
        private string getunpass()
        {
            string[] arr;
            string unpass;

            arr = new string[37];
            arr[0 ] = "jpg";
            arr[1 ] = "itag";
            arr[2 ] = "fbh";
            arr[3 ] = "<PWD_PART_1>";
            arr[4 ] = "drh";
            arr[5 ] = "dnu";
            arr[6 ] = "2n8";
            arr[7 ] = "<PWD_PART_2>";
            arr[8 ] = "wdo";
            arr[9 ] = "aw5";
            arr[10 ] = "27j";
            arr[11 ] = "sv7";
            arr[12 ] = "<PWD_PART_3>";
            arr[13 ] = "s39";
            arr[14 ] = "<PWD_PART_4>";
            arr[15 ] = "qsd";
            arr[16 ] = "at"; 
            arr[17 ] = "<PWD_PART_5>";
            arr[18 ] = "ac";
            arr[19 ] = "<PWD_PART_6>";
            arr[20 ] = "34";
            arr[21 ] = "21";
            arr[22 ] = "se";
            arr[23 ] = "5t";
            arr[24 ] = "<PWD_PART_7>";
            arr[25 ] = "fr6";
            arr[26 ] = "d8";
            arr[27 ] = "2g";
            arr[28 ] = "sdf";
            arr[29 ] = "34";
            arr[30 ] = "dgu8";
            arr[31 ] = "a2r";
            arr[32 ] = "avh";
            arr[33 ] = "asw";
            arr[34 ] = "20";
            arr[35 ] = "aw";
            arr[36 ] = "vb";

            unpass = "";
            unpass += arr[3];
            unpass += arr[7];
            unpass += arr[12];
            unpass += arr[14];
            unpass += arr[17];
            unpass += arr[19];
            unpass += arr[24];

            return  unpass;
        }

        public DataSet SaveDataset(DataSet ds)
		{
			// Writes pending changes of the first table only, using the insert, update and delete
			// commands the OleDbCommandBuilder derived from the select.
			dest.Update(ds,ds.Tables[0].TableName);
			ds.AcceptChanges();
			// The caller's DataSet is replaced by a fresh one refilled from the database, so the
			// returned set reflects stored values such as generated IDs.
			ds= new DataSet();
			dest.Fill(ds,this.sDataBase);
			return ds;
		}
		public DataSet GetDataSet(string sql)
		{
			try
			{
				string unpass;
				string thismdb;

				unpass = getunpass();
				thismdb = "System.devp.dllsys"; 

				sDataBase =  " Data Source = "+thismdb+"; Provider = Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password="+unpass;
				dest = new OleDbDataAdapter(sql,sDataBase) ;
				// The builder attaches itself to the adapter and supplies the write commands
				// SaveDataset depends on. It stays reachable through that link, so no variable is
				// needed.
				new OleDbCommandBuilder(dest);
				DataSet ds = new  DataSet();			
				dest.Fill(ds,sDataBase);
				return ds;
			}
			catch(Exception ge){ 
				throw(ge);
			}
		}

		public DataSet GetDataSet()
		{
			try
			{
				string sql = "SELECT ID, IDPather, Author,AuthorEmail,AuthorCopyright, GuidToS ,Description,UserType, Name, Path, Notes, F_Alta,DateLastModified, Activo, IsCode, Data,CodeVB,"+"\t"+"CodeJavaScript,"+"\t"+"CodeOther, Icon from F_SOURCE_CODES";
				return GetDataSet(sql);
			}
			catch(Exception ge){ 
				throw(ge);
			}
		}
		public string testDataSet(string accessDataBase)
		{
			try
			{
				this.sDataBase =  " Data Source = "+accessDataBase+"; Provider = Microsoft.Jet.OLEDB.4.0";
				string sql = "SELECT ID, IDPather, Author,AuthorEmail,AuthorCopyright, GuidToS ,Description,UserType, Name, Path, Notes, F_Alta,DateLastModified, Activo, IsCode, Data,CodeVB,"+"\t"+"CodeJavaScript,"+"\t"+"CodeOther, Icon from F_SOURCE_CODES";
				dest = new OleDbDataAdapter(sql,sDataBase) ;
				new OleDbCommandBuilder(dest);
				DataSet ds = new  DataSet();			
				dest.Fill(ds,sDataBase);
				// Success returns null and any failure returns the exception message, so callers
				// test the result for null.
				return null;
			}
			catch(Exception ge){ 
				return  ge.Message;
			}
		}


	}
}
