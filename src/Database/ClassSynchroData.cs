/*
 * Synchronizes locally stored ItemFile records with the F_SOURCE_CODES table of a fixed remote SQL
 * Server database. The constructor loads the whole remote table into a static DataSet with a
 * static adapter and command builder. beginImportData compares each remote row with the local copy
 * from DataBaseProcess by GuidToS and date, and returns items that are missing locally or newer;
 * SynchroData then saves them locally. beginExportData takes the items DataBaseProcess selects for
 * export and inserts each as a new remote row through the same adapter. Both directions first log
 * a row to F_SYNC, and the Data and Description columns are encrypted remotely and decrypted on
 * import.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using ClassLibrary.Cryptography;

namespace ClassLibrary.Database
{
    public class ClassSynchroData
    {
        /// <summary>
        /// Static, so every instance shares the remote table loaded by the most recently
        /// constructed instance.
        /// </summary>
        static DataSet ds = new DataSet();
        private static SqlDataAdapter dest = new SqlDataAdapter();
        private static SqlConnection conn;
        private static SqlCommandBuilder custCB;
        /// <summary>
        /// Read from the registry once, when the type is initialized, with a fixed fallback. Later
        /// registry changes are not seen by this process.
        /// </summary>
        private static string servername = RegistrySettings.USER_GetSetting("Synchro Server Name", "203.0.113.10");
        private static string databasename = "ClassLibrary";
        private static string username = "sa";
        private static string userpassword = "<PASSWORD>";
        /// <summary>
        /// Cipher for the Data and Description columns. Export encrypts and import decrypts with
        /// the same key and IV, so both sides round-trip.
        /// </summary>
        private Cryptography.Cryption myCryp = new Cryptography.Cryption("CRYPTKEY", "CRYPT_IV");
        /// <summary>
        /// Static initializers run in textual order, so the server, database and login fields above
        /// are already set when this string is built.
        /// </summary>
        private static string _ConnectionString = "User=" + username +";pwd=" + userpassword + ";data source=" + servername + ";persist security info=False;initial catalog=" + databasename;
        
        /// <summary>
        /// Loads every remote row. Failures such as an unreachable server or a missing table
        /// propagate, so no instance exists without a filled table.
        /// </summary>
        public ClassSynchroData()
        {
            try
            {

                ds = new DataSet();
                string sql = "SELECT ID, IDPather, Author,AuthorEmail,AuthorCopyright, GuidToS ,Description,UserType, Name, Path, Notes, F_Alta,DateLastModified, Activo, IsCode, Data,CodeVB,"+"\t"+"CodeJavaScript,"+"\t"+"CodeOther, Icon from F_SOURCE_CODES";
                conn = new SqlConnection(_ConnectionString);
                dest = new SqlDataAdapter();
                dest.SelectCommand = new SqlCommand(sql, conn);
                custCB = new SqlCommandBuilder(dest);
                dest.Fill(ds, "F_SOURCE_CODES");
            }
            catch (Exception ge) { throw (ge); }
        }

        /// <summary>
        /// Returns ItemFile objects decoded from remote rows that either have no local match by
        /// GuidToS or have a later DateLastModified date than the local copy. Nothing is written
        /// locally here. The label shows per-row progress, for example "Row 3 / 10  Update( 1 )".
        /// </summary>
        public ArrayList beginImportData(Label status)
        {
            int curid = 0;
            try
            {
                // Logs the import to F_SYNC before reading. If that insert fails, no rows are
                // compared.
                saveUserData("I");
                ArrayList myitems = new ArrayList();
                DataBaseProcess mydbp = new DataBaseProcess();
                int TotalRowsServer = ds.Tables[0].Rows.Count;
                int updated = 0;
                for (int i = 0; i <= TotalRowsServer - 1; i++)
                {

                    status.Text = string.Format("Row {0} / {1}  Update( {2} )", i + 1, TotalRowsServer, updated);
                    status.Refresh();
                    string FileDate = ds.Tables[0].Rows[i][TableFieldsEnum.DateLastModified.ToString()].ToString();
                    string FileGuid = ds.Tables[0].Rows[i][TableFieldsEnum.GuidToS.ToString()].ToString();
                    curid = Convert.ToInt32(ds.Tables[0].Rows[i][TableFieldsEnum.ID.ToString()].ToString());
                    ItemFile myitem = mydbp.USER_GetItemFile(FileGuid);
                    if (myitem != null)
                    {
                        // Only the date parts are compared, so edits at 09:00 and 18:00 on the
                        // same day compare equal and the row is skipped. A value that
                        // DateTime.Parse cannot read in the current culture throws and ends the
                        // whole import.
                        DateTime DSdate = DateTime.Parse(FileDate).Date;
                        DateTime MyDate = DateTime.Parse(myitem.User_DateLastModified).Date;
                        if (MyDate < DSdate)
                        {
                            myitem = GetItemFile(FileGuid);
                            updated++;
                            myitems.Add(myitem);
                        }
                    }
                    else
                    {
                        //Not Found
                        myitem = GetItemFile(FileGuid);
                        updated++;
                        myitems.Add(myitem);
                    }
                }
                return myitems;
            }
            catch (Exception ge) { throw (ge); }
        }
        



        /// <summary>
        /// Saves each item through USER_SaveDataFile with true. Every element must be an ItemFile
        /// or the cast throws, and items saved before the failure stay saved.
        /// </summary>
        public void SynchroData(ArrayList itemToSyn)
        {
            DataBaseProcess mydbp = new DataBaseProcess();
            for (int i = 0; i < itemToSyn.Count; i++)
            {
                ItemFile myItemFile = (ItemFile)itemToSyn[i];
                mydbp.USER_SaveDataFile(myItemFile, true);
            }
        }

        /// <summary>
        /// Looks up the loaded remote table by GuidToS, doubling single quotes for the filter
        /// expression, so a'b becomes 'a''b'. Only the first match is used. With no match it
        /// returns a new, unfilled ItemFile rather than null.
        /// </summary>
        public ItemFile GetItemFile(string id)
        {
            try
            {
                ItemFile myitem = new ItemFile();
                DataRow[] result = ds.Tables[0].Select(TableFieldsEnum.GuidToS.ToString() + " = '" + (id == null ? "" : id.Replace("'", "''")) + "'");
                if (result.Length == 0)
                    return myitem;
                myitem.User_id = Convert.ToInt32(result[0][TableFieldsEnum.ID.ToString()].ToString());
                myitem.User_guid = result[0][TableFieldsEnum.GuidToS.ToString()].ToString();
                myitem.User_iscode = Convert.ToBoolean(result[0][TableFieldsEnum.IsCode.ToString()]);
                myitem.User_path = result[0][TableFieldsEnum.Path.ToString()].ToString();
                myitem.User_name = result[0][TableFieldsEnum.Name.ToString()].ToString();
                // Data and Description are decrypted because saveExportData encrypted them. The
                // other text columns are copied as stored.
                myitem.User_data = myCryp.Decrypt(result[0][TableFieldsEnum.DATA.ToString()].ToString());
                myitem.User_Description = myCryp.Decrypt(result[0][TableFieldsEnum.Description.ToString()].ToString());
                myitem.User_notes = result[0][TableFieldsEnum.Notes.ToString()].ToString();
                // A NULL IDPather, Icon or IsCode makes these Convert calls throw, which ends the
                // lookup.
                myitem.User_idpather = Convert.ToInt32(result[0][TableFieldsEnum.IDPather.ToString()]);
                myitem.User_icon = Convert.ToInt32(result[0][TableFieldsEnum.Icon.ToString()]);
                myitem.User_Author = result[0][TableFieldsEnum.Author.ToString()].ToString();
                myitem.User_AuthorEmail = result[0][TableFieldsEnum.AuthorEmail.ToString()].ToString();
                myitem.User_AuthorCopyright = result[0][TableFieldsEnum.AuthorCopyright.ToString()].ToString();
                myitem.User_F_Alta = result[0][TableFieldsEnum.F_Alta.ToString()].ToString();
                myitem.User_DateLastModified = result[0][TableFieldsEnum.DateLastModified.ToString()].ToString();
                myitem.User_UserType = result[0][TableFieldsEnum.UserType.ToString()].ToString();
                myitem.User_CodeVB = result[0][TableFieldsEnum.CodeVB.ToString()].ToString();
                myitem.User_CodeJavaScript = result[0][TableFieldsEnum.CodeJavaScript.ToString()].ToString();
                myitem.User_CodeOther = result[0][TableFieldsEnum.CodeOther.ToString()].ToString();
                
               
                return myitem;

            }
            catch (Exception ge) { throw (ge); }
        }
        
        

    /// <summary>
    /// Appends one row to the remote F_SYNC table. The row holds the type letter ("I" or "E" from
    /// the callers) joined by a colon to getPcData(), plus the local date and time as text. The
    /// local ds and dest hide the static fields, so the shared table is left untouched.
    /// </summary>
    private void saveUserData(string type)
        {
            try
            {
                //-------------------------------------------
                //SAVE A REPORT ENTRY
                //-------------------------------------------
                DataSet ds 	= new DataSet();
                SqlConnection sqlcnn = new SqlConnection(_ConnectionString);
                SqlDataAdapter dest =new SqlDataAdapter();
                dest.SelectCommand = new SqlCommand("SELECT * FROM F_SYNC", sqlcnn);
                SqlCommandBuilder custCB = new SqlCommandBuilder(dest);
                dest.Fill(ds,"F_SYNC");
                DataRow nRow;
                nRow = ds.Tables[0].NewRow();
                nRow["UserData"] = type + ":"+ ClassLibrary.Objects.ClassGetPcData.getPcData();
                nRow["LocalDate"] = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
                ds.Tables[0].Rows.Add(nRow);
                dest.Update(ds,ds.Tables[0].TableName);
                ds.AcceptChanges();
            }
            catch (Exception ge) { throw (ge); }
        
        }






        /// <summary>
        /// Logs the export, then inserts every item that DataBaseProcess returns as a new remote
        /// row, with one Update per item. The same list is returned to the caller.
        /// </summary>
        public ArrayList beginExportData(Label status)
        {
            try
            {
                saveUserData("E");
                DataBaseProcess mydbp = new DataBaseProcess();
                ArrayList myitemfiles = mydbp.beginExportData(status);
                for (int i = 0; i < myitemfiles.Count; i++)
                {
                    ItemFile item = (ItemFile)myitemfiles[i];
                    saveExportData(item);
                }
                return myitemfiles;
            }
            catch (Exception ge) { throw (ge); }
        }

        /// <summary>
        /// Always adds a new row and never updates an existing row with the same GuidToS; the
        /// server assigns ID. UserType and Activo are set only for code items. F_Alta and
        /// DateLastModified get the current local time, so a later import elsewhere sees the row as
        /// newer than an older copy.
        /// </summary>
        private void saveExportData(ItemFile myItemFile)
        {
            try
            {
                DataRow nRow;
                
                nRow = ds.Tables[0].NewRow();
                nRow[TableFieldsEnum.IDPather.ToString()] = myItemFile.User_idpather ;
                nRow[TableFieldsEnum.Icon.ToString()] = myItemFile.User_icon ;
                nRow[TableFieldsEnum.GuidToS.ToString()] = myItemFile.User_guid ;
                nRow[TableFieldsEnum.Name.ToString()] = myItemFile.User_name ;
                nRow[TableFieldsEnum.Description.ToString()] = myCryp.Encrypt( myItemFile.User_Description);
                nRow[TableFieldsEnum.Path.ToString()] = myItemFile.User_path ;
                nRow[TableFieldsEnum.IsCode.ToString()] = myItemFile.User_iscode ;
                if (myItemFile.User_iscode)
                {
                    nRow[TableFieldsEnum.UserType.ToString()] = myItemFile.User_UserType.Trim();
                    nRow[TableFieldsEnum.Activo.ToString()] = myItemFile.User_Shared;
                }

                nRow[TableFieldsEnum.Notes.ToString()] = myItemFile.User_notes ;
                nRow[TableFieldsEnum.Author.ToString()] = myItemFile.User_Author ;
                nRow[TableFieldsEnum.AuthorEmail.ToString()] = myItemFile.User_AuthorEmail ;
                nRow[TableFieldsEnum.AuthorCopyright.ToString()] = myItemFile.User_AuthorCopyright ;
                nRow[TableFieldsEnum.F_Alta.ToString()] = DateTime.Now;
                nRow[TableFieldsEnum.DateLastModified.ToString()] = DateTime.Now;
                nRow[TableFieldsEnum.DATA.ToString()] = myCryp.Encrypt(myItemFile.User_data);

                nRow[TableFieldsEnum.CodeJavaScript.ToString()] = myItemFile.User_CodeJavaScript;
                nRow[TableFieldsEnum.CodeOther.ToString()] = myItemFile.User_CodeOther;
                nRow[TableFieldsEnum.CodeVB.ToString()] = myItemFile.User_CodeVB;
                ds.Tables[0].Rows.Add(nRow);
                // AcceptChanges after each Update marks the row unchanged, so the next call sends
                // only the row it adds.
                dest.Update(ds, ds.Tables[0].TableName);
                ds.AcceptChanges();
            }
            catch (Exception ge) { throw (ge); }
        }
    }
}
