// Stand-in for ADODB (Windows' COM data access, which Mono cannot load): Open runs the SQL for real
// on MariaDB through MySqlConnector and reads the rows client-side. Only the members that src/ calls.
using System;
using System.Collections.Generic;
using MySqlConnector;

namespace ADODB
{
    public enum CursorLocationEnum { adUseServer = 2, adUseClient = 3 }
    public enum CursorTypeEnum { adOpenForwardOnly = 0 }
    public enum LockTypeEnum { adLockReadOnly = 1 }

    public class Connection
    {
        internal MySqlConnection Polaczenie;
    }

    public class Recordset
    {
        private List<object[]> wiersze = new List<object[]>();
        private Dictionary<string, int> kolumny = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private int pozycja;

        public CursorLocationEnum CursorLocation { get; set; }

        /// <summary>
        /// CursorType, LockType, Options and the CursorLocation property are ignored in this stub,
        /// unlike ADO, which uses them to choose the cursor it opens.
        /// </summary>
        public void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options = -1)
        {
            MySqlConnection polaczenie = ((Connection)ActiveConnection).Polaczenie;
            if (polaczenie == null) { throw new InvalidOperationException("Połączenie nie jest otwarte"); }
            using (MySqlCommand cmd = new MySqlCommand(Source.ToString(), polaczenie))
            using (MySqlDataReader r = cmd.ExecuteReader())
            {
                for (int i = 0; i < r.FieldCount; i++) { kolumny[r.GetName(i)] = i; }
                while (r.Read())
                {
                    object[] wiersz = new object[r.FieldCount];
                    r.GetValues(wiersz);
                    wiersze.Add(wiersz);
                }
            }
            pozycja = 0;
        }

        public bool EOF { get { return pozycja >= wiersze.Count; } }

        public void MoveNext() { pozycja++; }

        public void Close() { wiersze.Clear(); }

        public Fields Fields { get { return new Fields(this); } }

        internal object Wartosc(string nazwa)
        {
            int idx;
            // An unknown column name throws IndexOutOfRangeException in this stub, whereas ADO
            // raises a COMException.
            if (!kolumny.TryGetValue(nazwa, out idx)) { throw new IndexOutOfRangeException("Brak kolumny " + nazwa); }
            return wiersze[pozycja][idx];
        }
    }

    public class RecordsetClass : Recordset { }

    public class Fields
    {
        private readonly Recordset rs;
        internal Fields(Recordset rs) { this.rs = rs; }
        public Field this[string nazwa] { get { return new Field(rs.Wartosc(nazwa)); } }
    }

    public class Field
    {
        internal Field(object wartosc) { Value = wartosc; }
        public object Value { get; private set; }
    }
}
