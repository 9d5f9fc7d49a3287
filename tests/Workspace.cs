using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Win32;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClassLibrary.Tests
{
	/// <summary>
	/// Each test runs in a temp folder holding a copy of the shipped database, with the program's
	/// registry settings cleared; HOME points at a temp folder so the user's registry is not touched.
	/// </summary>
	public abstract class Workspace : IDisposable
	{
		protected readonly string folder;
		private readonly string oldFolder;

		static Workspace()
		{
			string home = Path.Combine(Path.GetTempPath(), "classlibrary-home-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(home);
			Environment.SetEnvironmentVariable("HOME", home);
		}

		protected Workspace()
		{
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\ClassLibrary", false);
			folder = Path.Combine(Path.GetTempPath(), "classlibrary-" + Guid.NewGuid().ToString("N"));
			oldFolder = Directory.GetCurrentDirectory();
			WorkIn(folder);
		}

		/// <summary>
		/// Makes the folder, copies the shipped database into it and works from there.
		/// </summary>
		protected static void WorkIn(string path)
		{
			Directory.CreateDirectory(path);
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "System.devp.dllsys"), Path.Combine(path, "System.devp.dllsys"));
			Directory.SetCurrentDirectory(path);
		}

		public void Dispose()
		{
			Directory.SetCurrentDirectory(oldFolder);
		}

		/// <summary>
		/// One value straight from the database file.
		/// </summary>
		protected object Stored(string sql)
		{
			using (SqliteConnection cnn = new SqliteConnection("Data Source=" + Path.Combine(folder, "System.devp.dllsys")))
			{
				cnn.Open();
				return new SqliteCommand(sql, cnn).ExecuteScalar();
			}
		}

		protected static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		protected static object Call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
		}

		/// <summary>
		/// Runs the action and answers every message box it shows; returns the texts shown.
		/// </summary>
		protected static List<string> Answer(DialogResult answer, Action action)
		{
			List<string> said = new List<string>();
			HashSet<Form> seen = new HashSet<Form>();
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form box in new List<Form>(Application.OpenForms.Cast<Form>()))
				{
					if (box.GetType().Name == "MessageBoxForm" && seen.Add(box))
					{
						said.Add(Field<string>(box, "msgbox_text"));
						box.DialogResult = answer;
					}
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Dispose(); }
			return said;
		}

		protected static ItemFile NewCode(string name, int idpather)
		{
			ItemFile item = new ItemFile();
			item.User_name = name;
			item.User_idpather = idpather;
			item.User_iscode = true;
			item.User_UserType = "C#";
			item.User_data = "{\\rtf1 int x = 1;\\par}";
			item.User_Description = "about " + name;
			return item;
		}
	}
}
