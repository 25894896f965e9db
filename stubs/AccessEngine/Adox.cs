// Stand-ins for the Windows COM libraries around the Access engine: ADOX (Catalog/Table/Column: creating the
// database file and its tables), ADODB.Connection (the catalog's connection) and JRO.JetEngine (compaction).
// They work on the SQLite files of the OleDb stand-in (stubs/AccessEngine/OleDb.cs).
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;

namespace ADODB
{
    public class Connection
    {
        public string ConnectionString { get; set; }
        /// <summary>
        /// Here a new Connection reports State 1 (open) without opening anything, whereas an ADODB
        /// Connection starts closed (0) until Open is called.
        /// </summary>
        public int State { get; private set; } = 1;
        public void Close() { State = 0; }
    }
}

namespace ADOX
{
    public enum DataTypeEnum { adSmallInt = 2, adInteger = 3, adSingle = 4, adDouble = 5, adCurrency = 6, adDate = 7, adBoolean = 11, adWChar = 130, adVarWChar = 202, adLongVarWChar = 203 }
    public enum ColumnAttributesEnum { adColFixed = 1, adColNullable = 2 }

    public class Property { public object Value { get; set; } }

    public class Properties
    {
        readonly Dictionary<string, Property> _d = new Dictionary<string, Property>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Any name yields a Property here, which is made empty on its first read; ADOX throws for
        /// a property that the provider does not define.
        /// </summary>
        public Property this[object name] { get { string k = name.ToString(); if (!_d.ContainsKey(k)) _d[k] = new Property(); return _d[k]; } }
    }

    public class Column
    {
        public string Name { get; set; }
        public DataTypeEnum Type { get; set; } = DataTypeEnum.adVarWChar;
        public ColumnAttributesEnum Attributes { get; set; }
        public int DefinedSize { get; set; }
        public Catalog ParentCatalog { get; set; }
        public Properties Properties { get; } = new Properties();

        internal string Ddl()
        {
            // Here AutoIncrement makes the column the table's primary key; in ADOX, AutoIncrement
            // alone adds no key.
            if (Properties["AutoIncrement"].Value is bool b && b) return "[" + Name + "] INTEGER PRIMARY KEY AUTOINCREMENT";
            string t;
            switch (Type)
            {
                case DataTypeEnum.adSmallInt: case DataTypeEnum.adInteger: t = "INTEGER"; break;
                case DataTypeEnum.adSingle: case DataTypeEnum.adDouble: case DataTypeEnum.adCurrency: t = "REAL"; break;
                case DataTypeEnum.adDate: t = "DATETIME"; break;
                case DataTypeEnum.adBoolean: t = "BIT"; break;
                default: t = "TEXT"; break;
            }
            return "[" + Name + "] " + t + ((Attributes & ColumnAttributesEnum.adColNullable) != 0 ? "" : " NOT NULL");
        }
    }

    public class Columns : List<Column>
    {
        // Column を渡したときは、その Type と DefinedSize が使われる
        public void Append(object item, DataTypeEnum type = DataTypeEnum.adVarWChar, int definedSize = 0)
        {
            Add(item as Column ?? new Column { Name = item.ToString(), Type = type, DefinedSize = definedSize });
        }
    }

    public class Table
    {
        public string Name { get; set; }
        public Catalog ParentCatalog { get; set; }
        public Columns Columns { get; } = new Columns();
    }

    public class Tables : List<Table>
    {
        readonly Catalog _catalog;
        internal Tables(Catalog catalog) { _catalog = catalog; }
        public void Append(object item)
        {
            var t = (Table)item;
            using (var cn = new OleDbConnection(((ADODB.Connection)_catalog.ActiveConnection).ConnectionString))
            {
                cn.Open();
                new OleDbCommand("CREATE TABLE [" + t.Name + "] (" + string.Join(", ", t.Columns.Select(c => c.Ddl())) + ")", cn).ExecuteNonQuery();
            }
            Add(t);
        }
    }

    public class Catalog
    {
        public Catalog() { Tables = new Tables(this); }
        public object ActiveConnection { get; set; }
        public Tables Tables { get; }

        /// <summary>新しいデータベースファイルを作る（既にあれば失敗）。</summary>
        public object Create(string connectString)
        {
            string path = AccessEngine.JetSql.DataSource(connectString);
            if (System.IO.File.Exists(path)) throw new InvalidOperationException("Database already exists.");
            System.Data.SQLite.SQLiteConnection.CreateFile(path);
            return ActiveConnection = new ADODB.Connection { ConnectionString = connectString };
        }
    }
}

namespace JRO
{
    public class JetEngine
    {
        /// <summary>元のファイルを新しいファイルへ詰めて書き出す（書き出し先が既にあれば失敗）。</summary>
        public void CompactDatabase(string SourceConnection, string Destconnection)
        {
            string src = AccessEngine.JetSql.DataSource(SourceConnection), dst = AccessEngine.JetSql.DataSource(Destconnection);
            if (System.IO.File.Exists(dst)) throw new InvalidOperationException("Database already exists.");
            using (var con = AccessEngine.JetSql.Open(src))
            using (var cmd = new System.Data.SQLite.SQLiteCommand("VACUUM INTO @dst", con))
            {
                cmd.Parameters.AddWithValue("@dst", dst);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
