/*
 * Reads and writes name/value settings kept in the F_SETTING table of the MDB store. The table is
 * loaded once at construction and saved back as a whole after each change.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;



namespace ClassLibrary.Database
{
    public class DBSettings
    {
        DataSet ds;

        private ClassMDB myMDB;

        Cryptography.Cryption myCryp;

        public DBSettings()
        {
           
            myMDB = new ClassMDB();
            myCryp = new Cryptography.Cryption("SQL.SQL.", "MDB.MDB.");

            ds = new DataSet();

         
            string sqlconn = "SELECT * FROM " + DBF_Setting.F_SETTING.ToString();

            // Settings always come from ClassMDB, without the provider switch that the item
            // classes use.
            ds = myMDB.GetDataSet(sqlconn);


            
        }

        /// <summary>
        /// Returns the SettingValue of the first row whose Name equals name, or defaultValue when
        /// no row matches or the lookup throws.
        /// </summary>
        public string getSetting(
            string name,
            string defaultValue)
        {

            string myValue = defaultValue;

            try
            {

                DataRow[] myRows =
                    ds.Tables[0].Select(DBF_Setting.Name + "='" + name + "'");

                if (myRows.Length > 0)
                {
                    myValue = myRows[0][DBF_Setting.SettingValue.ToString()].ToString();
                }

                return myValue;

            }
            catch
            {
                return myValue;
            }


        }


        public void saveSetting(
            string name,
            string valueSetting)
        {


            DataRow[] myRows =
                  ds.Tables[0].Select(DBF_Setting.Name + "='" + name + "'");

            DataRow myDR = null;

            bool newRow = false;
            // An existing name is updated in place. A new name gets a row that is added to the
            // table only after both of its columns are filled.
            if (myRows.Length > 0)
            {
                myDR = myRows[0];
            }
            else
            {
                myDR = ds.Tables[0].NewRow();

                newRow = true;
            }


       

            myDR[DBF_Setting.Name.ToString()] = name;
           
            myDR[DBF_Setting.SettingValue.ToString()] = valueSetting;


            if (newRow)
            {
                ds.Tables[0].Rows.Add(myDR);
            }


            //execute..

            ds = this.saveDataSet(ds);

           
        }

        /// <summary>
        /// Saves the whole settings DataSet and returns the set that ClassMDB gives back.
        /// </summary>
        private DataSet saveDataSet(DataSet ds)
        {

            ds = myMDB.SaveDataset(ds);
            return ds;

        }

    }
}
