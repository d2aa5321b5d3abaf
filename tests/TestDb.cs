using System;
using System.Configuration;
using System.IO;
using System.Web;
using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.UserPanel;
using Npgsql;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Ixlelin.Tests
{
	/// <summary>The test database (App.config), loaded anew from db/schema.sql and db/seed.sql.</summary>
	public static class TestDb
	{
		/// <summary>
		/// Set to false by Page, which commits, so the next Writeable reloads the seed.
		/// </summary>
		private static bool _Loaded = false;

		static TestDb()
		{
			// Once a request exists, Mono reads the configuration as a web application's: the one in the
			// application's folder (App.config, copied there as Web.config).
			AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
			AppDomain.CurrentDomain.SetData(".appVPath", "/");
			AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
		}

		private static string Root()
		{
			DirectoryInfo objDir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (!File.Exists(Path.Combine(objDir.FullName, "db", "schema.sql"))) objDir = objDir.Parent;
			return objDir.FullName;
		}

		public static void Reset()
		{
			// Schema and seed run as one batch, schema first, so the tables are rebuilt before
			// they are filled.
			string objSql = File.ReadAllText(Path.Combine(Root(), "db", "schema.sql")) + File.ReadAllText(Path.Combine(Root(), "db", "seed.sql"));
			Exec(objSql);
			_Loaded = true;
		}

		/// <summary>Loads the database anew unless it still holds what the seed left.</summary>
		public static void EnsureLoaded()
		{
			if (!_Loaded) Reset();
		}

		public static object Scalar(string objSql)
		{
			// A connection of its own with no transaction. It sees only committed data and commits
			// what it runs.
			using (NpgsqlConnection objConnection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings[ZZGeneral.DbName()].ConnectionString))
			{
				objConnection.Open();
				using (NpgsqlCommand objCommand = new NpgsqlCommand(objSql, objConnection))
				{
					return objCommand.ExecuteScalar();
				}
			}
		}

		public static void Exec(string objSql)
		{
			Scalar(objSql);
		}

		/// <summary>Runs a statement in the context's own transaction.</summary>
		public static void Exec(StreamContext objTrans, string objSql)
		{
			// Runs inside objTrans, so the caller's rollback also undoes this statement.
			new QueryRows(objTrans) { CommandText = objSql }.Open();
		}

		public static StreamContext Writeable()
		{
			EnsureLoaded();
			StreamContext objTrans = new StreamContext(ZZGeneral.DbName());
			objTrans.Writeable = true;
			return objTrans;
		}

		/// <summary>The business logic joined as UID08022BUI.Process joins it.</summary>
		public static UID08022BM Model(StreamContext objTrans, string objLiveBlock, string objLogonId)
		{
			UID08022BM objModel = new UID08022BM();
			objModel.Trans = objTrans;
			objModel.ZZLiveBlock = objLiveBlock;
			objModel.ZZLOGON_ID = objLogonId;
			objModel.Initialize();
			return objModel;
		}

		/// <summary>One request to the page, as the host runs it: OnInit, Process, Render.</summary>
		public static string Page(string objQuery)
		{
			StringWriter objWriter = new StringWriter();
			HttpContext objContext = new HttpContext(new HttpRequest("", "http://127.0.0.1/UID08022B.aspx", objQuery), new HttpResponse(objWriter));
			HttpContext.Current = objContext;
			// The page commits through its own context, so the database no longer holds only the
			// seed.
			_Loaded = false;
			UID08022BUI objAction = new UID08022BUI();
			objAction.OnInit(objContext);
			objAction.Process();
			objAction.Render(new System.Web.UI.HtmlTextWriter(objWriter));
			// Cleared so no request stays current for the next test.
			HttpContext.Current = null;
			return objWriter.ToString();
		}
	}
}
