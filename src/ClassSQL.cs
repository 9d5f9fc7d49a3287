/*
 * Loads and saves the F_SOURCE_CODES table on SQL Server, and can create that database. GetDataSet
 * reads the server, database and authentication mode from RegistrySettings and builds either a
 * SQL-login or an integrated-security connection string. It then fills the static DataSet through
 * a static adapter whose SqlCommandBuilder supplies the write commands. SaveDataset pushes changes
 * through that same static adapter and refills, so GetDataSet must run first and all callers share
 * one adapter. TestServer and CreateDatabase take their settings as arguments, return null on
 * success or the exception message on failure, and never touch the static state.
 */
using System;
using System.Data; 
using System.Windows.Forms; 
using System.Data.SqlClient; 
using ClassLibrary;
namespace ClassLibrary
{
	public class ClassSQL
	{
		/// <summary>
		/// Shared by all callers and replaced on each GetDataSet. SaveDataset's parameter of the
		/// same name hides it inside that method.
		/// </summary>
		private static DataSet ds = new DataSet();
		/// <summary>
		/// Adapter left by the last GetDataSet. Before any load it has no select command, so
		/// SaveDataset cannot refill.
		/// </summary>
		private static SqlDataAdapter dest =new SqlDataAdapter();


		 

		public ClassSQL()
		{
		}

	

		public static DataSet SaveDataset(DataSet ds)
		{
			
			try
			{
				// Only the first table of the passed DataSet is written, using the commands
				// derived by the builder that GetDataSet attached.
				dest.Update(ds,ds.Tables[0].TableName);
				ds.AcceptChanges();
				// The refill goes into a new DataSet so the result carries server-assigned values
				// such as IDENTITY IDs and column defaults. With no table name given, Fill names
				// the table "Table".
				ds= new DataSet();
				dest.Fill(ds);
				return ds;
			}
			catch(Exception ge){ 
				throw(ge);
			}

			
		}

		/// <summary>
		/// Checks the settings by opening a connection and running the full F_SOURCE_CODES select.
		/// A missing table or column therefore fails the test as well. The local ds and dest hide
		/// the static fields, so a test never changes the state SaveDataset uses.
		/// </summary>
		public static string TestServer(string servername,string autentication,string databasename, string username, string userpassword)
		{
			SqlConnection conn = null;
			try
			{
				string stringcnn="";
				DataSet ds = new DataSet();
				SqlDataAdapter dest =new SqlDataAdapter();

				
				// Any value other than "SQL", including null, selects integrated security, and
				// username and password are then ignored.
				if (autentication =="SQL")
					stringcnn = "User=" + username + ";pwd=" + userpassword + ";data source=" + servername + ";persist security info=False;initial catalog=" + databasename;
				else
					stringcnn = "Data Source="+servername+";initial catalog="+databasename+";Integrated Security=SSPI";
				string sql = "SELECT ID, IDPather, Author,AuthorEmail,AuthorCopyright, GuidToS ,Description,UserType, Name, Path, Notes, F_Alta,DateLastModified, Activo, IsCode, Data,CodeVB,"+"\t"+"CodeJavaScript,"+"\t"+"CodeOther, Icon from F_SOURCE_CODES";
				conn= new SqlConnection(stringcnn);
				conn.Open();
				dest = new SqlDataAdapter();
				dest.SelectCommand = new SqlCommand(sql,conn);
				SqlCommandBuilder custCB = new SqlCommandBuilder(dest);
				dest.Fill(ds,"F_SOURCE_CODES");
				return null;
			}
			catch(Exception ge){ 
				return ge.Message;
			}
			finally
			{
				// Closed in finally, so a failed Fill still releases the connection. conn stays
				// null if the SqlConnection constructor rejects the string.
				if (conn != null)
					conn.Close();
			}
		}

		
		/// <summary>
		/// Missing registry values default to empty strings, which make Fill throw. All exceptions
		/// propagate to the caller.
		/// </summary>
		public static DataSet GetDataSet()
		{
			
			try
			{
				string servername=RegistrySettings.USER_GetSetting("Server Name","");
				string databasename=RegistrySettings.USER_GetSetting("Database SQL Name","");
				string autentication=RegistrySettings.USER_GetSetting("Autentication","");
				string username = "";			
				string userpassword = "";	
				string stringcnn="";
				

				//login process
				
				if(autentication == "SQL")
				{
					username=RegistrySettings.USER_GetSetting("User Name","");
					// The password is read through the protected-setting accessor, unlike the
					// plain values above.
					userpassword=RegistrySettings.USER_GetProtectedSetting("Password Name","");

					stringcnn = "User=" + username + ";pwd=" + userpassword + ";data source=" + servername + ";persist security info=False;initial catalog=" + databasename;
				}
				else
				{
					stringcnn = "Data Source="+servername+";initial catalog="+databasename+";Integrated Security=SSPI";
				}
			

				ds = new DataSet();
				string sql = "SELECT ID, IDPather, Author,AuthorEmail,AuthorCopyright, GuidToS ,Description,UserType, Name, Path, Notes, F_Alta,DateLastModified, Activo, IsCode, Data,CodeVB,"+"\t"+"CodeJavaScript,"+"\t"+"CodeOther, Icon from F_SOURCE_CODES";
				// The connection is left closed here, and Fill opens and closes it itself.
				SqlConnection conn = new SqlConnection(stringcnn);
				dest = new SqlDataAdapter();
				dest.SelectCommand = new SqlCommand(sql,conn);
				// The builder must exist before SaveDataset calls Update, because this adapter is
				// given only a select command.
				SqlCommandBuilder custCB = new SqlCommandBuilder(dest);				dest.Fill(ds,"F_SOURCE_CODES");
				return ds;
			}
			catch(Exception ge){ 
				throw(ge);
			}
			
		}

		/// <summary>
		/// Runs its steps in order: create the database through master, create the table inside the
		/// new database, then insert six rows. A failure at any step returns its message and leaves
		/// the earlier steps in place.
		/// </summary>
		public static string CreateDatabase(string servername,string autentication,string databasename, string username, string userpassword)
		{
			try
			{
				
				string stringcnn="",sql;
				string stringcnnmaster="Master";
				

				//open server


				if (autentication =="SQL")
					stringcnn = "User=" + username + ";pwd=" + userpassword + ";data source=" + servername + ";persist security info=False;initial catalog=" + stringcnnmaster;
				else
					stringcnn = "Data Source="+servername+";initial catalog="+stringcnnmaster+";Integrated Security=SSPI";

                // Closing brackets are doubled so the name stays inside the bracketed identifier.
                // For example, a]b becomes [a]]b]. A null name yields [].
                sql = "CREATE DATABASE [" + (databasename == null ? "" : databasename.Replace("]", "]]")) + "]";
				USER_RunDirectQuery(sql,stringcnn);

				//open the new database
				

				
				if (autentication =="SQL") 
					stringcnn = "User=" + username + ";pwd=" + userpassword + ";data source=" + servername + ";persist security info=False;initial catalog=" + databasename;
				else
					stringcnn = "Data Source="+servername+";initial catalog="+databasename+";Integrated Security=SSPI";



								
				// ID is IDENTITY(1,1), GuidToS defaults to newid() and DateLastModified to
				// getdate(), so the inserts below do not supply them.
				sql="CREATE TABLE [dbo].[F_SOURCE_CODES] ("+
					"  [ID] [numeric](38, 0) IDENTITY (1, 1) NOT NULL ,"+
					"  [IDPather] [numeric](38, 0) NOT NULL ,"+
					"  [Name] [char] (50) COLLATE SQL_Latin1_General_CP1_CI_AS NOT NULL ,"+
					"  [Path] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL ,"+
					"  [Notes] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL ,"+ 
					"  [F_Alta] [datetime] NULL ,"+					
					"  [Activo] [bit] NULL ,"+
					"  [IsCode] [bit] NULL ,"+
					"  [Data] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL ,"+
					"  [Icon] [numeric](38, 0) NULL ,"+
					"  [Author] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL ,"+
					"  [AuthorEmail] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL ,"+
					"  [AuthorCopyright] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL ,"+
					"  [GuidToS] [nvarchar] (50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL DEFAULT (newid()) ,"+
					"  [Description] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL ,"+
					"  [UserType] [nvarchar] (50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL ,"+
					"  [DateLastModified] [datetime] NULL DEFAULT (getdate()) ,"+
					"  [CodeVB] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL ,"+
					"  [CodeJavaScript] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL ,"+
					"  [CodeOther] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL ,"+
					"  CONSTRAINT [PK_newtable2] PRIMARY KEY  NONCLUSTERED"+
					" ("+ 
					"[ID]"+
					" )  ON [PRIMARY] "+
					") ON [PRIMARY] ";

				USER_RunDirectQuery(sql,stringcnn);


		//insert the default items on the table				

				sql="INSERT INTO [F_SOURCE_CODES] ( IDPather,Name,Path,Notes,IsCode,Data,Icon) VALUES ( 0,'Class Explorer','','',0,'',0)";		

				USER_RunDirectQuery(sql,stringcnn);
				
				// These rows get IDPather 1, making them children of the first inserted row. In a
				// fresh table that row receives ID 1 from the IDENTITY seed, and its own IDPather
				// of 0 marks it as the root.
				sql="INSERT INTO [F_SOURCE_CODES] ( IDPather,Name,Path,Notes,IsCode,Data,Icon) VALUES ( 1,'C# Codes','','',0,'',0)";		

				USER_RunDirectQuery(sql,stringcnn);

				sql="INSERT INTO [F_SOURCE_CODES] ( IDPather,Name,Path,Notes,IsCode,Data,Icon) VALUES ( 1,'Java Script Codes','','',0,'',0)";		

				USER_RunDirectQuery(sql,stringcnn);

				sql="INSERT INTO [F_SOURCE_CODES] ( IDPather,Name,Path,Notes,IsCode,Data,Icon) VALUES ( 1,'ASP.NET Codes','','',0,'',0)";		

				USER_RunDirectQuery(sql,stringcnn);

				sql="INSERT INTO [F_SOURCE_CODES] ( IDPather,Name,Path,Notes,IsCode,Data,Icon) VALUES ( 1,'VB.NET Codes','','',0,'',0)";		

				USER_RunDirectQuery(sql,stringcnn);

				sql="INSERT INTO [F_SOURCE_CODES] ( IDPather,Name,Path,Notes,IsCode,Data,Icon) VALUES ( 1,'SQL Querys','','',0,'',0)";		

				USER_RunDirectQuery(sql,stringcnn);


 				return null;
			}
			catch(Exception ge){ 
				return ge.Message;
			}

			
		}	



		/// <summary>
		/// Opens a dedicated connection for each statement and closes it in finally, even when
		/// ExecuteNonQuery throws. The exception is rethrown, so CreateDatabase turns it into its
		/// returned message.
		/// </summary>
		private static void USER_RunDirectQuery(string sql,string stringcnn)
		{
			SqlConnection thecnn = new SqlConnection(stringcnn);
			try
			{
				

				SqlCommand thecomd = new SqlCommand(sql,thecnn);
				thecomd.Connection.Open();
				thecomd.ExecuteNonQuery();

			}
			catch(Exception ge){ 
				throw(ge);
			}
			finally
			{
				thecnn.Close();
			}
		}


	}
}
