/*
 * Builds SQL Server connection strings from the stored server, login mode and credentials, then
 * uses them to test a connection, or to create a database on master and confirm that it exists.
 * Connection and database errors are shown in a message box and reported as false, not thrown. The
 * class also copies a folder tree recursively and returns the parent folder name of a path.
 */
namespace ACCVOU;

using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using com.jalroNex.IFComponents.IFMessageBox;

public class SQLHelper
{
	private int _authMode; // 登入模式

	private string _server; // Server

	private string _loginUser; // user

	private string _password; // 密碼

	private string retuenString;

	public int AuthMode
	{
		get
		{
			return _authMode;
		}
		set
		{
			_authMode = value;
		}
	}

	public string Server
	{
		get
		{
			return _server;
		}
		set
		{
			_server = value;
		}
	}

	public string LoginUser
	{
		get
		{
			return _loginUser;
		}
		set
		{
			_loginUser = value;
		}
	}

	public string Password
	{
		get
		{
			return _password;
		}
		set
		{
			_password = value;
		}
	}

	/// <summary>
	/// AuthMode 1 selects integrated Windows security. Any other value puts LoginUser and Password
	/// into the string. Only that branch collapses doubled backslashes in the server text, so two
	/// backslashes in it become one.
	/// </summary>
	public string GetConnectionString(string dataBase)
	{
		var str = string.Empty;
		if (AuthMode == 1) /* 模式為 windows */
		{
			str = string.Format("data source={0}; initial catalog={1}; integrated security=SSPI; persist security info=False;", Server, dataBase);
		}
		else /* 模式為 sqlserver */
		{
			str = string.Format("server={0}; database={1}; uid={2}; pwd={3};", Server, dataBase, LoginUser, Password);
			return str.Replace("\\\\", "\\");
		}

		return str;
	}

	/// <summary>
	/// The connection is closed in finally whether or not Open succeeded.
	/// </summary>
	public bool TestConnection(string DataBase)
	{
		var myConnection = new global::System.Data.SqlClient.SqlConnection(GetConnectionString(DataBase));
		var str = false;

		try
		{
			myConnection.Open();
			str = true;
		}
		catch (Exception ex)
		{
			IFMessage.Show(ex.Message, "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Stop);
		}
		finally
		{
			myConnection.Close();
		}

		return str;
	}


	public bool TestConnection()
	{
		// master is used because it is present on every SQL Server instance.
		return TestConnection("master");
	}

	/// <summary>
	/// Returns true only when sp_databases lists a name exactly equal to strDataBase. The string
	/// comparison is case-sensitive. A failed CREATE skips the lookup and returns false.
	/// </summary>
	public bool CreateDataBase(string installPath, string strDataBase)
	{
		var connect = GetConnectionString("master");
		var stringBuilder = new StringBuilder();

		var safeDataBase = strDataBase ?? string.Empty;
		// Single quotes are doubled because the path sits inside SQL string literals.
		var safeInstallPath = (installPath ?? string.Empty).Replace("'", "''");
		// Closing brackets are doubled so the name stays inside its bracketed identifier.
		stringBuilder.Append("CREATE DATABASE [" + safeDataBase.Replace("]", "]]") + "] ");
		stringBuilder.Append("ON ");
		stringBuilder.Append("( NAME = 'TemplateDataBase_Data', ");
		stringBuilder.Append("   FILENAME = '" + safeInstallPath + "\\TemplateDataBase_Data.MDF', ");
		stringBuilder.Append("   SIZE = 10, ");
		stringBuilder.Append("   FILEGROWTH = 5 ) ");
		stringBuilder.Append("LOG ON ");
		stringBuilder.Append("( NAME = 'TemplateDataBase_Log', ");
		stringBuilder.Append("   FILENAME = '" + safeInstallPath + "\\TemplateDataBase_Log.LDF', ");
		stringBuilder.Append("   SIZE = 5MB, ");
		stringBuilder.Append("   FILEGROWTH = 5MB ) ");
		// The placeholder becomes the quote-escaped name in the logical and physical file names.
		// For example, "Acc" gives Acc_Data and installPath\Acc_Data.MDF.
		var str1 = stringBuilder.ToString().Replace("TemplateDataBase", safeDataBase.Replace("'", "''"));
		var myConnection = new SqlConnection(connect);
		var command = new SqlCommand(str1, myConnection);
		var dataBaseExists = false;
		try
		{
			myConnection.Open();
			command.ExecuteNonQuery();
			// The same command is reused after the CREATE, now calling the stored procedure on the
			// open connection.
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "sp_databases";
			var reader = command.ExecuteReader();
			while (reader.Read())
				if (reader.GetString(0) == strDataBase)
				{
					dataBaseExists = true;
					break;
				}

			reader.Close();
		}
		catch (Exception e)
		{
			IFMessage.Show($"{e.Message}{Environment.NewLine}請到資料庫管理工具中，將{strDataBase}資料庫刪除!!", "Error", IFMessageBoxButtons.OK, IFMessageBoxIcon.Stop);
		}
		finally
		{
			myConnection.Close();
		}

		return dataBaseExists;
	}

	/// <summary>
	/// Returns the second-to-last segment: "C:\a\b\c" gives "b". The url value is not used. A path
	/// without a backslash makes Substring(0, -1) throw.
	/// </summary>
	private string GetDeploymentServerUrl(string path)
	{
		var index = path.LastIndexOf("\\");
		var url = path.Substring(index + 1);
		path = path.Substring(0, index);
		index = path.LastIndexOf("\\");
		return path.Substring(index + 1);
	}

	private void ChangeFolderSettings(string strFolderPath)
	{
		var text = "cmd /c echo y| CACLS " + strFolderPath;
		var typeFromProgId = Type.GetTypeFromProgID("WScript.Shell");
		_ = Activator.CreateInstance(typeFromProgId);
		var weiUserAccountChange = text + " /E /C /G Users:C";
		var weiAspnetChange = text + " /E /C /G ASPNET:C";
		var weiNetworkservicesourceChange = text + " /E /C /G Networkservice:C";
	}

	/// <summary>
	/// Each subdirectory is created under target and copied recursively, then each file is copied
	/// with overwrite. path2 keeps its leading backslash, so it appends directly to target. The
	/// top-level target folder is not created here.
	/// </summary>
	public void copyDirAndFile(string source, string target)
	{
		foreach (var sourceDirectoryPath in Directory.GetDirectories(source))
		{
			var path2 = sourceDirectoryPath.Substring(sourceDirectoryPath.LastIndexOf("\\"));
			Directory.CreateDirectory($"{target}{path2}");
			copyDirAndFile($"{source}{path2}", $"{target}{path2}");
		}

		foreach (var sourcefile in Directory.GetFiles(source))
		{
			var path2 = sourcefile.Substring(sourcefile.LastIndexOf("\\"));
			File.Copy(sourcefile, $"{target}{path2}", true);
		}
	}
}
