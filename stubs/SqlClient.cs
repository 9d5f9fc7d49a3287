// Replacement for the System.Data.SqlClient classes the program calls: there is no SQL Server here,
// so PostgreSQL plays the server, reached through Npgsql. The SQL Server connection string is read
// as: data source -> host ("(local)" and "." are this machine), initial catalog -> database,
// User/pwd -> login, Integrated Security -> the operating-system user, with no password.
using System;
using Npgsql;

namespace System.Data.SqlClient
{
	public class SqlConnection
	{
		internal NpgsqlConnection connection;

		public SqlConnection(string connectionString)
		{
			NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder();
			foreach (string part in connectionString.Split(';'))
			{
				int equal = part.IndexOf('=');
				if (equal < 0)
					continue;
				string key = part.Substring(0, equal).Trim().ToLowerInvariant();
				string value = part.Substring(equal + 1).Trim();
				if (key == "data source")
					builder.Host = (value == "(local)" || value == ".") ? "localhost" : value;
				else if (key == "initial catalog")
					builder.Database = value;
				else if (key == "user")
					builder.Username = value;
				else if (key == "pwd")
					builder.Password = value;
				else if (key == "integrated security")
					builder.Username = Environment.UserName;
			}
			connection = new NpgsqlConnection(builder.ConnectionString);
		}

		public void Open()
		{
			connection.Open();
		}

		public void Close()
		{
			connection.Close();
		}
	}

	public class SqlCommand
	{
		internal NpgsqlCommand command;
		private SqlConnection _connection;

		public SqlCommand(string cmdText, SqlConnection connection)
		{
			_connection = connection;
			command = new NpgsqlCommand(cmdText, connection.connection);
		}

		public SqlConnection Connection
		{
			get { return _connection; }
		}

		public int ExecuteNonQuery()
		{
			return command.ExecuteNonQuery();
		}
	}

	public class SqlDataAdapter
	{
		internal NpgsqlDataAdapter adapter = new NpgsqlDataAdapter();
		private SqlCommand _selectCommand;

		public SqlCommand SelectCommand
		{
			get { return _selectCommand; }
			set
			{
				_selectCommand = value;
				adapter.SelectCommand = value.command;
			}
		}

		public int Fill(DataSet dataSet)
		{
			return adapter.Fill(dataSet);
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

	public class SqlCommandBuilder
	{
		public SqlCommandBuilder(SqlDataAdapter adapter)
		{
			NpgsqlCommandBuilder builder = new NpgsqlCommandBuilder(adapter.adapter);
			// Rows are found by their key alone.
			builder.ConflictOption = ConflictOption.OverwriteChanges;
		}
	}
}
