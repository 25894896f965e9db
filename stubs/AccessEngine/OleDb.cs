// Stand-in for System.Data.OleDb on the Access providers (Microsoft.ACE.OLEDB.12.0 / Microsoft.Jet.OLEDB.4.0),
// which Mono does not implement: compiled into each assembly that uses it, so that it wins over System.Data's
// own (CS0436). The database file is an SQLite file; statements go through AccessEngine.JetSql.Translate.
// The Jet database password is not applied (the file is not encrypted).
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        SmallInt = 2, Integer = 3, Single = 4, Double = 5, Currency = 6, Date = 7, Boolean = 11, BigInt = 20,
        WChar = 130, DBDate = 133, DBTime = 134, DBTimeStamp = 135, VarChar = 200, VarWChar = 202, LongVarWChar = 203
    }

    public sealed class OleDbConnection : DbConnection
    {
        internal SQLiteConnection Inner;
        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }
        public override string ConnectionString { get; set; }
        public override string Database => "";
        public override string DataSource => AccessEngine.JetSql.DataSource(ConnectionString);
        /// <summary>
        /// This is a fixed version string; OleDb reports the provider's own version.
        /// </summary>
        public override string ServerVersion => "04.00.0000";
        public override ConnectionState State => Inner == null ? ConnectionState.Closed : ConnectionState.Open;
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        public override void Open()
        {
            if (Inner != null) throw new InvalidOperationException("The connection is already open.");
            string path = DataSource;
            // A missing file throws FileNotFoundException here, where OleDb throws an
            // OleDbException.
            if (!IO.File.Exists(path)) throw new IO.FileNotFoundException("Could not find file '" + path + "'.", path);
            Inner = AccessEngine.JetSql.Open(path);
        }
        public override void Close() { if (Inner != null) { Inner.Dispose(); Inner = null; } }
        public new OleDbTransaction BeginTransaction() => (OleDbTransaction)BeginDbTransaction(IsolationLevel.ReadCommitted);
        /// <summary>
        /// The requested isolation level is ignored here and a default SQLite transaction is begun;
        /// OleDb passes the level on to the provider.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => new OleDbTransaction(this, Inner.BeginTransaction());
        public new OleDbCommand CreateCommand() => new OleDbCommand(null, this);
        protected override DbCommand CreateDbCommand() => CreateCommand();
        protected override void Dispose(bool disposing) { Close(); base.Dispose(disposing); }
    }

    public sealed class OleDbTransaction : DbTransaction
    {
        readonly OleDbConnection _con;
        internal readonly SQLiteTransaction Inner;
        internal OleDbTransaction(OleDbConnection con, SQLiteTransaction inner) { _con = con; Inner = inner; }
        protected override DbConnection DbConnection => _con;
        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
        public override void Commit() => Inner.Commit();
        public override void Rollback() => Inner.Rollback();
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    public sealed class OleDbParameter : DbParameter
    {
        public OleDbParameter() { }
        public OleDbParameter(string name, OleDbType type, int size, string sourceColumn)
        { ParameterName = name; OleDbType = type; Size = size; SourceColumn = sourceColumn; }
        /// <summary>
        /// OleDbType and DbType are kept apart here, so changing one leaves the other as it was; in
        /// OleDb, setting either one updates the other.
        /// </summary>
        public OleDbType OleDbType { get; set; } = OleDbType.VarWChar;
        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.String; }

        /// <summary>Jet の値の形にして渡す：日付・時刻は Jet の日付文字列、真偽は -1/0。</summary>
        internal object JetValue()
        {
            object v = Value;
            if (v == null || v is DBNull) return DBNull.Value;
            if (v is TimeSpan ts) return AccessEngine.JetSql.Date(new DateTime(1899, 12, 30) + ts);
            if (v is DateTime dt) return AccessEngine.JetSql.Date(dt);
            if (v is bool b) return b ? -1 : 0;
            return v;
        }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        readonly List<OleDbParameter> _list = new List<OleDbParameter>();
        internal IEnumerable<OleDbParameter> Items => _list;
        public OleDbParameter Add(OleDbParameter p) { _list.Add(p); return p; }
        public OleDbParameter Add(string name, OleDbType type, int size, string sourceColumn) => Add(new OleDbParameter(name, type, size, sourceColumn));
        public override int Add(object value) { _list.Add((OleDbParameter)value); return _list.Count - 1; }
        public override void AddRange(Array values) { foreach (var v in values) Add(v); }
        public override void Clear() => _list.Clear();
        public override bool Contains(object value) => _list.Contains((OleDbParameter)value);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)_list).CopyTo(array, index);
        public override int Count => _list.Count;
        public override IEnumerator GetEnumerator() => _list.GetEnumerator();
        protected override DbParameter GetParameter(int index) => _list[index];
        protected override DbParameter GetParameter(string parameterName) => _list[IndexOf(parameterName)];
        public override int IndexOf(object value) => _list.IndexOf((OleDbParameter)value);
        public override int IndexOf(string parameterName) => _list.FindIndex(p => p.ParameterName == parameterName);
        public override void Insert(int index, object value) => _list.Insert(index, (OleDbParameter)value);
        public override void Remove(object value) => _list.Remove((OleDbParameter)value);
        public override void RemoveAt(int index) => _list.RemoveAt(index);
        public override void RemoveAt(string parameterName) => _list.RemoveAt(IndexOf(parameterName));
        protected override void SetParameter(int index, DbParameter value) => _list[index] = (OleDbParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => _list[IndexOf(parameterName)] = (OleDbParameter)value;
        public override object SyncRoot => ((ICollection)_list).SyncRoot;
    }

    public sealed class OleDbCommand : DbCommand
    {
        readonly OleDbParameterCollection _params = new OleDbParameterCollection();
        public OleDbCommand() { }
        public OleDbCommand(string cmdText) { CommandText = cmdText; }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; Connection = connection; }
        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction) : this(cmdText, connection) { Transaction = transaction; }
        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.None;
        public new OleDbConnection Connection { get; set; }
        public new OleDbTransaction Transaction { get; set; }
        public new OleDbParameterCollection Parameters => _params;
        protected override DbConnection DbConnection { get => Connection; set => Connection = (OleDbConnection)value; }
        protected override DbTransaction DbTransaction { get => Transaction; set => Transaction = (OleDbTransaction)value; }
        protected override DbParameterCollection DbParameterCollection => _params;
        public new OleDbParameter CreateParameter() => new OleDbParameter();
        protected override DbParameter CreateDbParameter() => CreateParameter();
        /// <summary>
        /// Cancel and Prepare do nothing here; OleDb tries to cancel the running command and
        /// prepares the command on the provider.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }

        SQLiteCommand Build()
        {
            if (Connection == null || Connection.Inner == null) throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection.");
            string sql = AccessEngine.JetSql.Translate(CommandText);
            // CommandTimeout is not passed to the SQLite command, and a missing Transaction is not
            // checked; OleDb applies the timeout and throws when a command without its Transaction
            // runs on a connection that has a pending transaction.
            var cmd = new SQLiteCommand(sql, Connection.Inner, Transaction?.Inner);
            // OleDb は位置で結び付ける：? があれば名前なし、なければ名前で渡す
            bool positional = Regex.IsMatch(Regex.Replace(sql, "'[^']*'", ""), @"\?");
            foreach (var p in _params.Items)
            {
                // When the SQL has no ?, parameters bind by name here, so their order in the
                // collection does not matter; OleDb binds every parameter by its position,
                // whatever its name.
                string name = positional ? null : (p.ParameterName != null && p.ParameterName.StartsWith("@") ? p.ParameterName : "@" + p.ParameterName);
                cmd.Parameters.Add(new SQLiteParameter(name, p.JetValue()));
            }
            return cmd;
        }
        public override int ExecuteNonQuery() { using (var c = Build()) return c.ExecuteNonQuery(); }
        public override object ExecuteScalar() { using (var c = Build()) return c.ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Build().ExecuteReader(behavior);
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }
        public OleDbDataAdapter(string selectCommandText, OleDbConnection connection) : this(new OleDbCommand(selectCommandText, connection)) { }
        public new OleDbCommand SelectCommand { get => (OleDbCommand)base.SelectCommand; set => base.SelectCommand = value; }
        public new OleDbCommand InsertCommand { get => (OleDbCommand)base.InsertCommand; set => base.InsertCommand = value; }
        public new OleDbCommand UpdateCommand { get => (OleDbCommand)base.UpdateCommand; set => base.UpdateCommand = value; }
        public new OleDbCommand DeleteCommand { get => (OleDbCommand)base.DeleteCommand; set => base.DeleteCommand = value; }

        // Jet は列の型を式から一つに決める：行ごとに型の違う列（IIf の 0 と文字列など）は両方が入る型の列にする
        protected override int Fill(DataTable[] dataTables, IDataReader dataReader, int startRecord, int maxRecords)
        {
            var fieldTypes = new Type[dataReader.FieldCount];
            for (int i = 0; i < fieldTypes.Length; i++) fieldTypes[i] = dataReader.GetFieldType(i);
            var rows = new List<object[]>();
            while (dataReader.Read()) { var v = new object[fieldTypes.Length]; dataReader.GetValues(v); rows.Add(v); }
            var table = new DataTable();
            for (int i = 0; i < fieldTypes.Length; i++)
            {
                var types = rows.Select(v => v[i]).Where(v => !(v is DBNull)).Select(v => v.GetType()).Distinct().ToList();
                Type type = types.Count == 0 ? fieldTypes[i] : types.Count == 1 ? types[0]
                    : types.All(t => t == typeof(long) || t == typeof(double)) ? typeof(double) : typeof(string);
                string name = dataReader.GetName(i);
                for (int n = 1; table.Columns.Contains(name); n++) name = dataReader.GetName(i) + n;
                table.Columns.Add(name, type);
            }
            rows.ForEach(v => table.Rows.Add(v));
            return base.Fill(dataTables, table.CreateDataReader(), startRecord, maxRecords);
        }
    }
}
