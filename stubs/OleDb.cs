// Stand-in for OLE DB, which Mono does not implement: only what LoadProjects.cs calls, handed on to Mono.Data.Sqlite.
using Mono.Data.Sqlite;

namespace System.Data.OleDb {
	public class OleDbConnection {
		internal SqliteConnection conn;//the SQLite connection behind it
		public OleDbConnection(string connectionString) {
			conn=new SqliteConnection(connectionString);
		}
		public void Open() {
			conn.Open();
		}
		public void Close() {
			conn.Close();
		}
	}

	public class OleDbCommand {
		SqliteCommand comm;//the SQLite command behind it
		public OleDbCommand(string cmdText,OleDbConnection connection) {
			// A null connection throws here, whereas the real OleDbCommand accepts it until
			// executed.
			comm=new SqliteCommand(cmdText,connection.conn);
		}
		public OleDbDataReader ExecuteReader() {
			return new OleDbDataReader(comm.ExecuteReader());
		}
	}

	public class OleDbDataReader {
		SqliteDataReader read;//the SQLite reader behind it
		internal OleDbDataReader(SqliteDataReader read) {
			this.read=read;
		}
		public bool Read() {
			return read.Read();
		}
		public object this[string name] {
			get { return read[name]; }
		}
		public void Close() {
			read.Close();
		}
	}
}
