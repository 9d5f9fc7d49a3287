// Replacement for System.Data.OleDb's data adapter and command builder: the Jet provider cannot be
// had here, so the file named by the connection string's Data Source is opened as an SQLite database
// through Mono.Data.Sqlite. The file must exist; the other keys of the connection string are ignored.
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbDataAdapter
	{
		internal SqliteDataAdapter adapter;

		public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
		{
			string file = "";
			foreach (string part in selectConnectionString.Split(';'))
			{
				int equal = part.IndexOf('=');
				if (equal > 0 && part.Substring(0, equal).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
					file = part.Substring(equal + 1).Trim();
			}
			SqliteConnection connection = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True");
			adapter = new SqliteDataAdapter(selectCommandText, connection);
		}

		public int Fill(DataSet dataSet, string srcTable)
		{
			return adapter.Fill(dataSet, srcTable);
		}

		public int Update(DataSet dataSet, string srcTable)
		{
			return adapter.Update(dataSet, srcTable);
		}
	}

	public class OleDbCommandBuilder
	{
		public OleDbCommandBuilder(OleDbDataAdapter adapter)
		{
			SqliteCommandBuilder builder = new SqliteCommandBuilder(adapter.adapter);
			// Rows are found by their key alone.
			builder.ConflictOption = ConflictOption.OverwriteChanges;
		}
	}
}
