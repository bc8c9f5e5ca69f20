// Stand-in for System.Data.OleDb on the Jet engine, which Mono does not have: the members that
// ClientsDlg and EditClientDlg call, handing the SQL on to SQLite (Mono.Data.Sqlite). The connection
// string's Data Source is the database file, "?" parameters bind by position, and the database
// password that Jet keeps in its file is kept in the table DbPassword. Compiled into Clients.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
  public class OleDbConnection
  {
    private string strFile;
    private string strPassword;
    internal SqliteConnection sqlConn;

    public OleDbConnection(string strConnection)
    {
      foreach (string strPart in strConnection.Split(';'))
      {
        int i = strPart.IndexOf('=');
        if (i < 0)
          continue;
        string strKey = strPart.Substring(0, i).Trim();
        if (strKey == "Data Source")
          strFile = strPart.Substring(i + 1).Trim().Replace('\\', Path.DirectorySeparatorChar);
        else if (strKey == "Jet OLEDB:Database Password")
          strPassword = strPart.Substring(i + 1);
      }
    }

    public ConnectionState State
    {
      get { return sqlConn == null ? ConnectionState.Closed : sqlConn.State; }
    }

    public void Open()
    {
      sqlConn = new SqliteConnection("Data Source=" + strFile + ";FailIfMissing=True");
      sqlConn.Open();
      string strStored = storedPassword();
      if (strStored != null && strStored != strPassword)
      {
        Close();
        throw new InvalidOperationException("Not a valid password.");
      }
    }

    public void Close()
    {
      if (sqlConn != null)
        sqlConn.Close();
      sqlConn = null;
    }

    internal string storedPassword()
    {
      if (new SqliteCommand("SELECT name FROM sqlite_master WHERE name = 'DbPassword'", sqlConn).ExecuteScalar() == null)
        return null;
      return (string)new SqliteCommand("SELECT PWD FROM DbPassword", sqlConn).ExecuteScalar();
    }
  }

  public class OleDbParameterCollection
  {
    internal List<object> values = new List<object>();

    /// <summary>The name is not used: each value binds to the next "?" of the statement.</summary>
    public void AddWithValue(string strName, object value)
    {
      values.Add(value);
    }
  }

  public class OleDbCommand
  {
    private string strSql;
    private OleDbConnection conn;
    private OleDbParameterCollection parameters = new OleDbParameterCollection();

    public OleDbCommand(string strCommand, OleDbConnection connection)
    {
      strSql = strCommand;
      conn = connection;
    }

    public OleDbParameterCollection Parameters
    {
      get { return parameters; }
    }

    internal SqliteCommand toSqlite()
    {
      SqliteCommand cmd = new SqliteCommand(strSql, conn.sqlConn);
      foreach (object value in parameters.values)
        cmd.Parameters.Add(new SqliteParameter { Value = value });
      return cmd;
    }

    /// <summary>
    /// Jet statements that SQLite cannot parse: ALTER DATABASE PASSWORD new old (NULL for none)
    /// sets the password in DbPassword; ALTER TABLE ... ALTER COLUMN changes only a column's type,
    /// which SQLite does not hold to, so it has nothing to do.
    /// </summary>
    public int ExecuteNonQuery()
    {
      Match pwd = Regex.Match(strSql, @"^\s*ALTER\s+DATABASE\s+PASSWORD\s+(\S+)\s+(\S+)\s*;?\s*$", RegexOptions.IgnoreCase);
      if (pwd.Success)
      {
        if ((conn.storedPassword() ?? "NULL") != pwd.Groups[2].Value)
          throw new InvalidOperationException("Not a valid password.");
        new SqliteCommand("DROP TABLE IF EXISTS DbPassword", conn.sqlConn).ExecuteNonQuery();
        if (pwd.Groups[1].Value != "NULL")
        {
          new SqliteCommand("CREATE TABLE DbPassword (PWD TEXT)", conn.sqlConn).ExecuteNonQuery();
          SqliteCommand cmdSet = new SqliteCommand("INSERT INTO DbPassword VALUES (?)", conn.sqlConn);
          cmdSet.Parameters.Add(new SqliteParameter { Value = pwd.Groups[1].Value });
          cmdSet.ExecuteNonQuery();
        }
        return 0;
      }
      if (Regex.IsMatch(strSql, @"^\s*ALTER\s+TABLE\s+\S+\s+ALTER\s+COLUMN\s", RegexOptions.IgnoreCase))
        return 0;
      using (SqliteCommand cmd = toSqlite())
        return cmd.ExecuteNonQuery();
    }
  }

  public class OleDbDataAdapter : IDisposable
  {
    private OleDbCommand selectCommand;

    public OleDbDataAdapter(OleDbCommand cmd)
    {
      selectCommand = cmd;
    }

    public int Fill(DataSet dataSet)
    {
      using (SqliteCommand cmd = selectCommand.toSqlite())
      using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
        return adapter.Fill(dataSet);
    }

    public void Dispose()
    {
    }
  }
}
