/*
 * Keeps one in-memory DataSet of item rows and serves reads, inserts, updates, deletes, search and
 * export against its first table. The DataSet is loaded at construction from ClassSQL or ClassMDB,
 * depending on the "Provider Name" registry setting. Rows are addressed by the GuidToS column.
 * Each writing method changes the in-memory rows first and then calls saveDataSet, which sends the
 * whole DataSet back through the same provider switch. DATA and Description are encrypted on write
 * and decrypted on read through one shared Cryption instance, while code fields and notes are
 * stored as given. USER_GetTree rebuilds a TreeNode hierarchy from the ID/IDPather links, and
 * USER_Search walks every row, using aquiEncontrelosDatos to match and to leave a snippet in the
 * shared stext field.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Collections;

using ClassLibrary;
using ClassLibrary.Database;

namespace ClassLibrary
{
	public class DataBaseProcess
	{
        /// <summary>
        /// Loaded in the constructor and replaced by the DataSet that saveDataSet returns. Every
        /// method reads ds.Tables[0], so the loaded set must hold at least one table.
        /// </summary>
        private DataSet ds;

        /// <summary>
        /// Shared by all methods, so values written through Encrypt are read back through Decrypt
        /// with the same key strings.
        /// </summary>
        Cryptography.Cryption myCryp = new Cryptography.Cryption("SQL.SQL.", "MDB.MDB.");

		/// <summary>
		/// Snippet of the latest match. It is written by aquiEncontrelosDatos and read by
		/// USER_Search right after a successful match.
		/// </summary>
		private string stext = "";

        /// <summary>
        /// Used for loading and saving whenever the provider setting is not "SQL".
        /// </summary>
        ClassMDB myMDB = new ClassMDB();

		public DataBaseProcess()
		{
			ds = new DataSet();
            // The setting defaults to "MDB", and any value other than exactly "SQL" (Equals is
            // case-sensitive) selects the MDB path.
            string myProvider = RegistrySettings.USER_GetSetting("Provider Name", "MDB");

            if (myProvider.Equals("SQL"))
            {
                ds = ClassSQL.GetDataSet();
            }
            else
            {
                ds = myMDB.GetDataSet();
            }

            
		}     

        /// <summary>
        /// Builds an ItemFile from the first row whose GuidToS equals sguid, or returns null when
        /// no row matches.
        /// </summary>
        public ItemFile USER_GetItemFile(
            string sguid)
        {
            try
            {

                ItemFile myItemFile = new ItemFile();

                DataRow[] dr =
                    ds.Tables[0].Select(
                    TableFieldsEnum.GuidToS.ToString() + " = '" + sguid + "'");

                // An unknown guid gives null rather than an exception; beginExportData checks for
                // null before collecting an item.
                if (dr.Length == 0)
                {
                    return null;
                }

                // ID goes through ToString before Convert.ToInt32, so a DBNull ID becomes an empty
                // string and Convert throws a FormatException, which is rethrown to the caller.
                myItemFile.User_id =
                    Convert.ToInt32(dr[0][TableFieldsEnum.ID.ToString()].ToString());

                myItemFile.User_guid =
                    sguid;

                myItemFile.User_UserType =
                    dr[0][TableFieldsEnum.UserType.ToString()].ToString();


                // User_iscode is derived from whether UserType is empty, not read from the IsCode
                // column. For example, UserType "VB" gives true, and an empty or DBNull UserType
                // (ToString gives "") gives false.
                myItemFile.User_iscode = true;
                if (myItemFile.User_UserType == null ||
                    myItemFile.User_UserType == "")
                {
                    myItemFile.User_iscode = false;
                }

                myItemFile.User_path =
                    dr[0][TableFieldsEnum.Path.ToString()].ToString();

                myItemFile.User_name =
                    dr[0][TableFieldsEnum.Name.ToString()].ToString();



                // DATA and Description are the only columns kept encrypted, so they alone pass
                // through Decrypt here.
                myItemFile.User_data =
                      myCryp.Decrypt(dr[0][TableFieldsEnum.DATA.ToString()].ToString());



                myItemFile.User_Description =
                   myCryp.Decrypt(dr[0][TableFieldsEnum.Description.ToString()].ToString());


                // Replaces the argument with the stored value, so the item carries the row's own
                // spelling of the guid.
                myItemFile.User_guid =
                   dr[0][TableFieldsEnum.GuidToS.ToString()].ToString();


                myItemFile.User_notes =
                   dr[0][TableFieldsEnum.Notes.ToString()].ToString();

                // IDPather holds the parent row's ID, with 0 for a root as USER_GetTree reads it;
                // LoadTree follows this link.
                myItemFile.User_idpather =
                   Convert.ToInt32(dr[0][TableFieldsEnum.IDPather.ToString()]);

                myItemFile.User_icon =
                    Convert.ToInt32(dr[0][TableFieldsEnum.Icon.ToString()]);

                myItemFile.User_Author =
                   dr[0][TableFieldsEnum.Author.ToString()].ToString();


                myItemFile.User_AuthorEmail =
                   dr[0][TableFieldsEnum.AuthorEmail.ToString()].ToString();

                myItemFile.User_AuthorCopyright =
                   dr[0][TableFieldsEnum.AuthorCopyright.ToString()].ToString();


                myItemFile.User_F_Alta =
                   dr[0][TableFieldsEnum.F_Alta.ToString()].ToString();

                myItemFile.User_DateLastModified =
                                   dr[0][TableFieldsEnum.DateLastModified.ToString()].ToString();


                myItemFile.User_UserType =
                                   dr[0][TableFieldsEnum.UserType.ToString()].ToString();


                myItemFile.User_CodeVB =
                                  dr[0][TableFieldsEnum.CodeVB.ToString()].ToString();

                myItemFile.User_CodeJavaScript =
                  dr[0][TableFieldsEnum.CodeJavaScript.ToString()].ToString();

                myItemFile.User_CodeOther =
                   dr[0][TableFieldsEnum.CodeOther.ToString()].ToString();


                return myItemFile;

            }
            catch(Exception error)
            {
                throw error;
            }

        }//end..

        /// <summary>
        /// Adds a row built from myItemFile, saves the whole DataSet and returns the new row's
        /// GuidToS. This is the caller's guid when one is given, otherwise a new one.
        /// </summary>
        public string USER_NewItemFile(
			ItemFile myItemFile)
		{

            try
            {


                // Quotes in the path are doubled so the filter below parses; Path stores the
                // path as given.
                string sPath = myItemFile.User_path;
                if (sPath.IndexOf("'") > -1)
                {
                    sPath = sPath.Replace("'", "''");
                }


                //check..
                ds.Tables[0].Select(" " +
                     TableFieldsEnum.Path.ToString()
                     + " = '" +
                     sPath + "'");

                DataRow drNew = ds.Tables[0].NewRow();

               




                //create..




                drNew[TableFieldsEnum.IDPather.ToString()] =
                    myItemFile.User_idpather.ToString();

                drNew[TableFieldsEnum.Icon.ToString()] =
                    myItemFile.User_icon.ToString();



                // A null or empty User_guid gets a fresh Guid.NewGuid() string, so each row
                // inserted here carries a GuidToS that the other methods can select by.
                if (myItemFile.User_guid != null &&
                        myItemFile.User_guid != "")
                {
                    drNew[TableFieldsEnum.GuidToS.ToString()] =
                        myItemFile.User_guid;
                }
                else
                {
                    drNew[TableFieldsEnum.GuidToS.ToString()] =
                        Guid.NewGuid().ToString();
                }


                // Read back from the row, so the returned value is the stored one whichever branch
                // set it.
                string guid =
                    drNew[TableFieldsEnum.GuidToS.ToString()].ToString();



                drNew[TableFieldsEnum.Name.ToString()] =
                    myItemFile.User_name.ToString();



                drNew[TableFieldsEnum.Description.ToString()] =
                        myCryp.Encrypt(myItemFile.User_Description);

                drNew[TableFieldsEnum.Path.ToString()] =
                    myItemFile.User_path.ToString();

                // The bool is stored through ToString, so the column receives "True" or "False".
                drNew[TableFieldsEnum.IsCode.ToString()] =
                        myItemFile.User_iscode.ToString();


                // UserType and Activo are set only for code items; for other items these columns
                // keep whatever a new row of the table holds by default.
                if (myItemFile.User_iscode == true)
                {
                 

                    drNew[TableFieldsEnum.UserType.ToString()] =
                        myItemFile.User_UserType.Trim();


                    // Activo carries the shared flag; beginExportData later picks the rows where
                    // it equals 1.
                    drNew[TableFieldsEnum.Activo.ToString()] =
                                            myItemFile.User_Shared.ToString();
                }

                drNew[TableFieldsEnum.Notes.ToString()] =
                        myItemFile.User_notes;

                drNew[TableFieldsEnum.Author.ToString()] =
                        myItemFile.User_Author;

                drNew[TableFieldsEnum.AuthorEmail.ToString()] =
                        myItemFile.User_AuthorEmail.ToString();

                drNew[TableFieldsEnum.AuthorCopyright.ToString()] =
                        myItemFile.User_AuthorCopyright.ToString();

                // Both the creation and the modification stamp take the local clock at insert
                // time.
                drNew[TableFieldsEnum.F_Alta.ToString()] =
                        DateTime.Now;

                drNew[TableFieldsEnum.DateLastModified.ToString()] =
                        DateTime.Now;


                drNew[TableFieldsEnum.DATA.ToString()] =
                        myCryp.Encrypt(myItemFile.User_data);

                 drNew[TableFieldsEnum.CodeVB.ToString()] =
                        myItemFile.User_CodeVB;

                 drNew[TableFieldsEnum.CodeJavaScript.ToString()] =
                        myItemFile.User_CodeJavaScript;


                 drNew[TableFieldsEnum.CodeOther.ToString()] =
                        myItemFile.User_CodeOther;


                //execute..
                ds.Tables[0].Rows.Add(drNew);

                // ds is replaced by the DataSet that saveDataSet returns, and every later lookup
                // uses that set.
                ds = saveDataSet(ds);
                 

      
                return guid;


            }
            catch (Exception error)
            {
                throw error;
            }

		}//FIN METODO-

        /// <summary>
        /// Writes an edited item back to its row, or inserts it through USER_NewItemFile when its
        /// guid has no row yet.
        /// </summary>
        public void USER_SaveDataFile(
            ItemFile myItemFile,
            bool iseditedproperties)
        {
            try
            {
               DataRow[] drs =
                    ds.Tables[0].Select(" " + TableFieldsEnum.GuidToS.ToString() + " = '" + myItemFile.User_guid + "'");

                if (drs.Length == 0)
                {
                    // An item with User_id -1 and no row is neither inserted nor saved.
                    if (myItemFile.User_id == -1)
                    {
                        //default file not yet!
                        return;
                    }
                    this.USER_NewItemFile(myItemFile);
                    return;

                }


                // Notes, DATA and the three code fields are written on every save; the descriptive
                // properties below are written only when iseditedproperties is true.
                drs[0][TableFieldsEnum.Notes.ToString()] =
                   myItemFile.User_notes;
                


                drs[0][TableFieldsEnum.DATA.ToString()] =
                      myCryp.Encrypt(myItemFile.User_data);
                              
                drs[0][TableFieldsEnum.CodeVB.ToString()] =
                      myItemFile.User_CodeVB;

                drs[0][TableFieldsEnum.CodeJavaScript.ToString()] =
                      myItemFile.User_CodeJavaScript;

                drs[0][TableFieldsEnum.CodeOther.ToString()] =
                  myItemFile.User_CodeOther;


                //-----------
                if (iseditedproperties)
                {
                    drs[0][TableFieldsEnum.Icon.ToString()] =
                                  myItemFile.User_icon.ToString();



                    drs[0][TableFieldsEnum.Name.ToString()] =
                        myItemFile.User_name.ToString();


                    drs[0][TableFieldsEnum.Author.ToString()] =
                             myItemFile.User_Author.ToString();


                    drs[0][TableFieldsEnum.AuthorEmail.ToString()] =
                            myItemFile.User_AuthorEmail.ToString();


                    drs[0][TableFieldsEnum.Description.ToString()] =
                       myCryp.Encrypt(myItemFile.User_Description.ToString());
                }



                // The modification stamp comes from the item's own string through DateTime.Parse,
                // not from the clock. An unparsable string throws FormatException, which is
                // rethrown after the column edits above have already been made in memory.
                drs[0][TableFieldsEnum.DateLastModified.ToString()] =
                                    DateTime.Parse(myItemFile.User_DateLastModified);


                //execute..
                ds = saveDataSet(ds);

      



            }
            catch (Exception error)
            {
                throw error;
            }
        }


        /// <summary>
        /// Reads the provider setting again on each save instead of keeping the one used at load.
        /// It sends the whole DataSet to ClassSQL or ClassMDB and returns what that call returns.
        /// </summary>
        private DataSet saveDataSet(DataSet ds)
        {
           string myProvider = RegistrySettings.USER_GetSetting("Provider Name", "MDB");

            if (myProvider.Equals("SQL"))
            {
                ds = ClassSQL.SaveDataset(ds);
            }
            else
            {
                ds = myMDB.SaveDataset(ds);
            }

            return ds;
        }

        //- Save Father Etc.
		public void USER_SavePhater(
            string guid,
			string guidphater)
		{
            try
            {
                // Sets the IDPather of the row whose GuidToS is guid to the ID of the row whose
                // GuidToS is guidphater, which moves it under that parent in USER_GetTree. If
                // either guid has no row, the method returns without saving.
                DataRow[] drs = ds.Tables[0].Select(" " + TableFieldsEnum.GuidToS.ToString() + " = '" + guid + "'");

                //first check..
                if (drs.Length == 0)
                {
                    return;
                }

                DataRow[] drsr = ds.Tables[0].Select(" " + TableFieldsEnum.GuidToS.ToString() + " = '" + guidphater + "'");

                //first check..
                if (drsr.Length == 0)
                {
                    return;
                }

                // The parent ID is taken as text and stored into IDPather, leaving the conversion
                // to the column's type.
                string idfather =
                    drsr[0][TableFieldsEnum.ID.ToString()].ToString();


                drs[0][TableFieldsEnum.IDPather.ToString()] =
                   idfather;

                saveDataSet(ds);
            }
            catch (Exception error)
            {
                throw error;
            }

		}//end..-

        //- Save Father Etc.
        public void USER_SaveSharedStatusPhater(
              string guid)
        {
            try
            {
                // Sets Activo to 0, which keeps the row out of the Activo = 1 selection in
                // beginExportData; an unknown guid changes nothing.
                DataRow[] drs = ds.Tables[0].Select(" " + TableFieldsEnum.GuidToS.ToString() + " = '" + guid + "'");

                //first check..
                if (drs.Length == 0)
                {
                    return;
                }

                drs[0][TableFieldsEnum.Activo.ToString()] =
                   0; //FALSE!!

                saveDataSet(ds);
            }
            catch (Exception error)
            {
                throw error;
            }

        }//end..-
        


        
		public void USER_DeleteItem(
            string guid)
		{
            try
            {
                // Only the first row with this guid is affected. Delete marks it with RowState
                // Deleted, and the save that follows carries that change.
                DataRow[] drs = ds.Tables[0].Select(" " + TableFieldsEnum.GuidToS.ToString() + " = '" + guid + "'");

                //first check..
                if (drs.Length == 0)
                {
                    return;
                }

                drs[0].Delete();

                this.saveDataSet(ds);
            }
            catch (Exception error)
            {
                throw error;
            }
		}//end..

        /// <summary>
        /// Builds the tree only from the alphabetically first root row, one with IDPather 0; any
        /// other roots are left out. If there are no roots at all, ArgumentNullException is thrown.
        /// </summary>
        public TreeNode USER_GetTree()
        {
            try
            {
               DataRow[] drs =
                    ds.Tables[0].Select(TableFieldsEnum.IDPather.ToString() + " = 0"
                    , TableFieldsEnum.Name.ToString() + " ASC");

                 if (drs.Length == 0)
                {
                    throw new ArgumentNullException();
                }

                int IDCentro =
                    Convert.ToInt32(drs[0][TableFieldsEnum.ID.ToString()]);

                string guid =
                    drs[0][TableFieldsEnum.GuidToS.ToString()].ToString();

                string name =
                    drs[0][TableFieldsEnum.Name.ToString()].ToString();

                int icon =
                    Convert.ToInt32(drs[0][TableFieldsEnum.Icon.ToString()]);


                // The empty TreeNode passed here is only an argument; the node returned is the one
                // LoadTree creates for the root.
                return LoadTree(IDCentro, new TreeNode(), name, icon, guid);

            }
            catch (Exception error)
            {
                throw error;
            }
        }

		/// <summary>
		/// Creates a node for one row, then recursively adds a child for every row whose IDPather
		/// equals IDCentro, sorted by Name. For example, a root with ID 1 gets the rows with
		/// IDPather 1 as children, and each of those gets the rows pointing at its own ID.
		/// </summary>
		private TreeNode LoadTree(
            int IDCentro,
			TreeNode myNode, 
            string pathername,
            int icon,
            string guid)
		{
            try
            {
                TreeNode myNewNode = new TreeNode(pathername);
                // Tag holds the row's GuidToS, the key taken by the guid-based methods of this
                // class.
                myNewNode.Tag = guid;
                myNewNode.ImageIndex = icon;
                myNewNode.SelectedImageIndex = icon;

                DataRow[] drs =
                    ds.Tables[0].Select(TableFieldsEnum.IDPather.ToString() + " = " + IDCentro
                    , TableFieldsEnum.Name.ToString() + " ASC");


                // Have to use a loop !
                for (int i = 0; i < drs.Length; i++)
                {
                    // IDCentro and guid are reused for each child only after this node's Tag and
                    // child filter have been set, so overwriting them does not change this node.
                    IDCentro =
                        Convert.ToInt32(drs[i][TableFieldsEnum.ID.ToString()]);

                    guid =
                        drs[i][TableFieldsEnum.GuidToS.ToString()].ToString();

                    string name =
                        drs[i][TableFieldsEnum.Name.ToString()].ToString();

                     int icon2 =
                        Convert.ToInt32(drs[i][TableFieldsEnum.Icon.ToString()]);


                    myNewNode.Nodes.Add(
                        LoadTree(IDCentro, myNewNode, name, icon2, guid));

                }

                return myNewNode;
            }
            catch (Exception error)
            {
                throw error;
            }
                 
		}//end

        /// <summary>
        /// Returns true when textToFind occurs in sdata, reading sdata as RTF when it parses as
        /// RTF. On a match it also stores a snippet in stext for USER_Search.
        /// </summary>
        public bool aquiEncontrelosDatos(
            string sdata,
            string textToFind)
        {
            // Either string being empty gives false before any parsing; USER_Search relies on this
            // to skip the fields its options did not select.
            if (sdata.Equals("") ||
                textToFind.Equals(""))
            {
                return false;
            }
            // Both strings are lowercased under the current culture before parsing, so matching
            // ignores case.
            sdata = sdata.ToLower();
            textToFind = textToFind.ToLower();

            int indexOf = -1;
            RichTextBox myBox = new RichTextBox();

            if (sdata != null &&
                sdata != "")
            {

                // The RichTextBox turns RTF into plain text, so markup does not take part in the
                // match. Input that the Rtf setter rejects with an exception is searched as plain
                // text instead.
                try
                {
                    myBox.Rtf = sdata;

                }
                catch
                {
                    myBox.Text = sdata;
                }


                sdata = myBox.Text;
                indexOf = sdata.IndexOf(textToFind, 0, sdata.Length);

            }
            myBox.Dispose();

            if (indexOf != -1)
            {
                this.stext = "";

                // The snippet is 50 characters from the match when that many remain, otherwise
                // only the matched text. For example, with 40 characters of text, a match at index
                // 10 and textToFind "abc", 10 + 50 = 60 > 40, so stext becomes "abc".
                int correctMaxLegth = 50;

                if ((indexOf + correctMaxLegth) > sdata.Length)
                {
                    correctMaxLegth = textToFind.Length;
                }

                this.stext = sdata.Substring(indexOf, correctMaxLegth);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds one ListViewItem for each row matching textToFind in any selected field, with
        /// GuidToS as its text and Name, Path and the match snippet as subitems.
        /// </summary>
        public void USER_Search(
            string textToFind,
            string options,
            System.Windows.Forms.ListView listToFill)
        {

            try
            {

                for (int irow = 0;
                    irow < ds.Tables[0].Rows.Count;
                    irow++)
                {

                    string data = "";

                    string sCodeVB = "";

                    string sCodeJavaScript = "";

                    string sCodeOther = "";

                    string sNotes = "";

                    string sDescription = "";

                    string sName = "";


                    // options is read as four '1'/'0' flags: position 0 selects DATA and the three
                    // code fields, 1 selects Notes, 2 Description and 3 Name. For example, "1001"
                    // searches the code fields and the name only. It must be at least four
                    // characters long, or Substring throws.
                    if (options.Substring(0, 1) == "1")
                    {
                        data = ds.Tables[0].Rows[irow][TableFieldsEnum.DATA.ToString()].ToString();

                        sCodeVB = ds.Tables[0].Rows[irow][TableFieldsEnum.CodeVB.ToString()].ToString();

                        sCodeJavaScript = ds.Tables[0].Rows[irow][TableFieldsEnum.CodeJavaScript.ToString()].ToString();

                        sCodeOther = ds.Tables[0].Rows[irow][TableFieldsEnum.CodeOther.ToString()].ToString();

                    }

                    if (options.Substring(1, 1) == "1")
                    {
                        sNotes = ds.Tables[0].Rows[irow][TableFieldsEnum.Notes.ToString()].ToString();
                    }

                    if (options.Substring(2, 1) == "1")
                    {
                        sDescription = ds.Tables[0].Rows[irow][TableFieldsEnum.Description.ToString()].ToString();
                    }

                    if (options.Substring(3, 1) == "1")
                    {
                        sName = ds.Tables[0].Rows[irow][TableFieldsEnum.Name.ToString()].ToString();
                    }

                    // Only DATA and Description are decrypted before matching, since they are the
                    // encrypted columns; empty values skip Decrypt.
                    if (data != null &&
                        data != "")
                    {
                        data = myCryp.Decrypt(data);
                    }

                    if (sDescription != null &&
                        sDescription != "")
                    {
                        sDescription = myCryp.Decrypt(sDescription);
                    }

                    // The || chain stops at the first matching field, so stext holds that field's
                    // snippet when it is read below.
                    if (
                        aquiEncontrelosDatos(data, textToFind) ||
                        aquiEncontrelosDatos(sCodeVB, textToFind) ||
                        aquiEncontrelosDatos(sCodeJavaScript, textToFind) ||
                        aquiEncontrelosDatos(sCodeOther, textToFind) ||
                        aquiEncontrelosDatos(sNotes, textToFind) ||
                        aquiEncontrelosDatos(sDescription, textToFind) ||
                        aquiEncontrelosDatos(sName, textToFind)
                        )
                    {

                        ListViewItem li = new ListViewItem();

                        li.Text =
                            ds.Tables[0].Rows[irow][TableFieldsEnum.GuidToS.ToString()].ToString();

                        li.SubItems.Add(
                             ds.Tables[0].Rows[irow][TableFieldsEnum.Name.ToString()].ToString());

                        li.SubItems.Add(
                              ds.Tables[0].Rows[irow][TableFieldsEnum.Path.ToString()].ToString());

                        li.SubItems.Add(this.stext);

                        listToFill.Items.Add(li);
                    }

                }//..for
            }
            catch (Exception error)
            {
                throw error;
            }



        }//end..-

        /// <summary>
        /// Collects each row whose Activo is 1 as an ItemFile and resets that row's Activo to 0, so
        /// a later call does not pick it again. Progress is reported on status.
        /// </summary>
        public ArrayList beginExportData(System.Windows.Forms.Label status)
        {
            try
            {
                ArrayList myItems = new ArrayList();

                DataRow[] dr =
                    ds.Tables[0].Select(TableFieldsEnum.Activo.ToString() + " = 1");

                int count = dr.Length;
                int exported = 0;

                foreach (DataRow myDR in dr)
                {

                    // Refresh forces the label to repaint on each pass of the loop.
                    status.Text = string.Format("Row {0} / {1} ", count, exported);
                    status.Refresh();
                   
                    string guid = myDR[TableFieldsEnum.GuidToS.ToString()].ToString();

                    ItemFile myItemFile = this.USER_GetItemFile(guid);

                    if (myItemFile != null)
                    {
                        // Each collected row is saved separately through
                        // USER_SaveSharedStatusPhater, so the whole DataSet is saved once for
                        // every exported row.
                        this.USER_SaveSharedStatusPhater(guid);
                        exported ++;
                        myItems.Add(myItemFile);
                    }
                }


                return myItems;
            }
            catch (Exception error)
            {
                throw error;
            }
        }

	}//end class..
}//end namespace..
