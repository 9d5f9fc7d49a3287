/*
 * Runs maintenance passes over the whole item table, loaded at construction from the SQL or MDB
 * store chosen by the "Provider Name" registry setting. Each public method walks every row of
 * ds.Tables[0], rewrites columns in memory, and then saves the whole DataSet once through
 * saveDataSet, which re-reads the provider setting. The passes convert stored values in place:
 * decrypting DATA and Description, decrypting JavaScript code, replacing marker text with
 * placeholder RTF, and recomputing the IsCode flag. Because each pass changes stored data, a
 * second run acts on what the first one wrote.
 */
using System;
using System.Windows.Forms;
using System.Data;

using ClassLibrary.Cryptography;
using ClassLibrary.Database;

namespace ClassLibrary.Database
{
    public class MDBTools
    {
        private DataSet ds;

        /// <summary>
        /// Built with the same key strings as in DataBaseProcess; the passes below each build a
        /// local instance with those keys again.
        /// </summary>
        Cryptography.Cryption myCryp = new Cryptography.Cryption("SQL.SQL.", "MDB.MDB.");

        ClassMDB myMDB = new ClassMDB();

        public MDBTools()
        {
            ds = new DataSet();

            // Same provider choice as DataBaseProcess: exactly "SQL" selects ClassSQL, and
            // anything else, including the default "MDB", selects ClassMDB.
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
        /// USER_Description database..
        /// </summary>
        public void USER_DescripDatabase()
        {
            try
            {

                Cryptography.Cryption myCryp = new Cryptography.Cryption("SQL.SQL.", "MDB.MDB.");
                 
                // Every row's Description and DATA are decrypted and written back, so after this
                // pass those columns hold plain text.
                for (int irow = 0;
                    irow < ds.Tables[0].Rows.Count;
                    irow++)
                {
                    string description = "";
                    string userData = "";


                    // DBNull becomes an empty string through ToString. Blank or whitespace-only
                    // values are written back without passing through Decrypt.
                    description =
                        ds.Tables[0].Rows[irow][TableFieldsEnum.Description.ToString()].ToString() + "";


                    userData =
                        ds.Tables[0].Rows[irow][TableFieldsEnum.DATA.ToString()].ToString() + "";

                    if (description.Trim().Length > 0)
                    {
                        description = myCryp.Decrypt(description);
                    }

                    if (userData.Trim().Length > 0)
                    {
                        userData = myCryp.Decrypt(userData);
                    }



                    ds.Tables[0].Rows[irow][TableFieldsEnum.Description.ToString()] =
                        description;


                    ds.Tables[0].Rows[irow][TableFieldsEnum.DATA.ToString()] =
                        userData;

                }


                //execute..
                ds = saveDataSet(ds);

                
            }
            catch (Exception error)
            {
                throw error;
            }
            

        }


        /// <summary>
        /// Replaces any code field holding "Not included" with placeholder RTF (encrypted in DATA only) and sets
        /// the same author details on every row.
        /// </summary>
        public void USER_ChangeData()
        {

            try
            {
                Cryptography.Cryption myCryp = new Cryptography.Cryption("SQL.SQL.", "MDB.MDB.");
                
                for (int irow = 0;
                    irow < ds.Tables[0].Rows.Count;
                    irow++)
                {
                   
                    string data = "";
                    string sCodeJavaScript = "";
                    string sCodeOther = "";
                    string sCodeVB = "";


                    // Each column is read only when it is not DBNull. DATA is decrypted first,
                    // because the "Not included" marker can only be found in its plain text.
                    if (ds.Tables[0].Rows[irow][TableFieldsEnum.DATA.ToString()] != DBNull.Value)
                    {
                        data = myCryp.Decrypt(ds.Tables[0].Rows[irow][TableFieldsEnum.DATA.ToString()].ToString());
                    }


                    if (ds.Tables[0].Rows[irow][TableFieldsEnum.CodeJavaScript.ToString()] != DBNull.Value)
                    {
                        sCodeJavaScript = ds.Tables[0].Rows[irow][TableFieldsEnum.CodeJavaScript.ToString()].ToString();
                    }

                    if (ds.Tables[0].Rows[irow][TableFieldsEnum.CodeOther.ToString()] != DBNull.Value)
                    {
                        sCodeOther = ds.Tables[0].Rows[irow][TableFieldsEnum.CodeOther.ToString()].ToString();
                    }

                    if (ds.Tables[0].Rows[irow][TableFieldsEnum.CodeVB.ToString()] != DBNull.Value)
                    {
                        sCodeVB = ds.Tables[0].Rows[irow][TableFieldsEnum.CodeVB.ToString()].ToString();
                    }
                   

                    if (data.IndexOf("Not included") > -1)
                    {

                        // The placeholder is encrypted before it is stored, so DATA stays
                        // encrypted like the values DataBaseProcess writes.
                        data = myCryp.Encrypt(
                            "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fprq1\\fcharset0 Courier New;}}{\\colortbl ;\\red255\\green0\\blue0;}\\viewkind4\\uc1\\pard\\cf1\\f0\\fs20 Copy your code here !\\par\\par}");

                        ds.Tables[0].Rows[irow][TableFieldsEnum.DATA.ToString()] =
                            data;
                    }

                    // The code fields are stored as plain RTF, so their replacement is written
                    // plain too; only DATA is encrypted.
                    if (sCodeJavaScript.IndexOf("Not included") > -1)
                    {

                        sCodeJavaScript = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fprq1\\fcharset0 Courier New;}}{\\colortbl ;\\red255\\green0\\blue0;}\\viewkind4\\uc1\\pard\\cf1\\f0\\fs20 Copy your code here !\\par\\par}";


                        ds.Tables[0].Rows[irow][TableFieldsEnum.CodeJavaScript.ToString()] =
                            sCodeJavaScript;
                    }

                    if (sCodeOther.IndexOf("Not included") > -1)
                    {
                        sCodeOther = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fprq1\\fcharset0 Courier New;}}{\\colortbl ;\\red255\\green0\\blue0;}\\viewkind4\\uc1\\pard\\cf1\\f0\\fs20 Copy your code here !\\par\\par}";



                        ds.Tables[0].Rows[irow][TableFieldsEnum.CodeOther.ToString()] =
                            sCodeOther;
                    }

                    if (sCodeVB.IndexOf("Not included") > -1)
                    {

                        sCodeVB = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fprq1\\fcharset0 Courier New;}}{\\colortbl ;\\red255\\green0\\blue0;}\\viewkind4\\uc1\\pard\\cf1\\f0\\fs20 Copy your code here !\\par\\par}";

                        ds.Tables[0].Rows[irow][TableFieldsEnum.CodeVB.ToString()] =
                            sCodeVB;
                    }

                    
                   // Unlike the code fields, the author columns are overwritten on every row,
                   // whether or not a marker was found.
                   ds.Tables[0].Rows[irow][TableFieldsEnum.Author.ToString()] =
                        "Snippet Author";

                   ds.Tables[0].Rows[irow][TableFieldsEnum.AuthorCopyright.ToString()] =
                       "@Snippet Author";

                   ds.Tables[0].Rows[irow][TableFieldsEnum.AuthorEmail.ToString()] =
                       "codes@snippets.example";
                }


                //execute..
                ds = saveDataSet(ds);

                
            }
            catch (Exception error)
            {
                throw error;
            }
            


        }//end..

        /// <summary>
        /// Recomputes IsCode for every row: true when any of DATA, CodeJavaScript, CodeOther or
        /// CodeVB is non-empty, otherwise false. For example, a row with only CodeVB filled gets
        /// true, and a row with all four DBNull gets false.
        /// </summary>
        public void USER_FixedDatabase()
        {
            try
            {
                for (int irow = 0;
                    irow < ds.Tables[0].Rows.Count;
                    irow++)
                {
                    // DBNull values become empty strings through ToString, so they count as empty.
                    // DATA is tested in its stored, encrypted form, which is enough for an
                    // emptiness check.
                    string sData =
                        ds.Tables[0].Rows[irow][TableFieldsEnum.DATA.ToString()].ToString();

                    string sCodeJavaScript =
                        ds.Tables[0].Rows[irow][TableFieldsEnum.CodeJavaScript.ToString()].ToString();

                    string sCodeOther = ds.Tables[0].Rows[irow][TableFieldsEnum.CodeOther.ToString()].ToString();

                    string sCodeVB = ds.Tables[0].Rows[irow][TableFieldsEnum.CodeVB.ToString()].ToString();


                    bool isCode =
                        false;

                    if (sData != null && sData != "")
                    {
                        isCode = true;
                    }

                    if (sCodeJavaScript != null && sCodeJavaScript != "")
                    {
                        isCode = true;
                    }

                    if (sCodeOther != null && sCodeOther != "")
                    {
                        isCode = true;
                    }

                    if (sCodeVB != null && sCodeVB != "")
                    {
                        isCode = true;
                    }

                    // A bool is stored here, while USER_NewItemFile stores the bool's string form.
                    ds.Tables[0].Rows[irow][TableFieldsEnum.IsCode.ToString()] = isCode;
                }


                //execute..
                ds = saveDataSet(ds);


            }
            catch (Exception error)
            {
                throw error;
            }
        }

        /// <summary>
        /// Reads the provider setting anew on each call and returns the DataSet from ClassSQL or
        /// ClassMDB, which the callers assign back to ds.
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

            
        /// <summary>
        /// Decrypt JavaScript code..
        /// </summary>
        public void USER_ChangeJava()
        {
            try
            {
                Cryptography.Cryption myCryp = new Cryptography.Cryption("SQL.SQL.", "MDB.MDB.");
                
                // Decrypts CodeJavaScript in place on each row where it is longer than 10
                // characters; shorter values are left as they are.
                for (int irow = 0;
                    irow < ds.Tables[0].Rows.Count;
                    irow++)
                {
                    string sCodeJavaScript = "";
                    if (ds.Tables[0].Rows[irow][TableFieldsEnum.CodeJavaScript.ToString()] != DBNull.Value)
                    {
                        sCodeJavaScript = ds.Tables[0].Rows[irow][TableFieldsEnum.CodeJavaScript.ToString()].ToString();
                        // A value that Decrypt cannot handle throws inside this inner try and is
                        // left unchanged, so one bad row stops neither the pass nor the final
                        // save.
                        try
                        {
                            if (sCodeJavaScript.Length > 10)
                            {
                                sCodeJavaScript = myCryp.Decrypt(sCodeJavaScript);
                                ds.Tables[0].Rows[irow][TableFieldsEnum.CodeJavaScript.ToString()] =
                                    sCodeJavaScript;
                            }
                        }
                        catch { }// dont change anything..
                    }
                }
                
                //execute..
                ds = saveDataSet(ds);
     
            }
            catch (Exception error)
            {
                throw error;
            }




        }//end..




    }
}
