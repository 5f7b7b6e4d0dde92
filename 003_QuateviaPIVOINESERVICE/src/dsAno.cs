/*
 * Builds, in code, a typed DataSet with two tables, ERREUR and TYPE_ERREUR, and row classes whose
 * properties read and write columns by name. Each table overrides GetRowType and NewRowFromBuilder
 * so that NewRow yields its typed row. Without those overrides, the casts in NewERREURRow and
 * NewTYPE_ERREURRow would fail. The DataSet properties find the tables by name, so they rely on
 * the constructor having added both.
 */
namespace PivoineApi
{
    using System;
    using System.Data;

    /// <summary>
    /// DataSet typé des erreurs du chaînage : ERREUR, une ligne par code retour en erreur d'un
    /// séjour, et TYPE_ERREUR, le nombre d'erreurs de chacun des six contrôles.
    /// </summary>
    public class dsAno : DataSet
    {
        public dsAno()
        {
            DataSetName = "dsAno";
            Tables.Add(new ERREURDataTable());
            Tables.Add(new TYPE_ERREURDataTable());
        }

        public ERREURDataTable ERREUR { get { return (ERREURDataTable)Tables["ERREUR"]; } }
        public TYPE_ERREURDataTable TYPE_ERREUR { get { return (TYPE_ERREURDataTable)Tables["TYPE_ERREUR"]; } }

        public class ERREURDataTable : DataTable
        {
            public ERREURDataTable() : base("ERREUR")
            {
                // Columns allow DBNull by default, so a row can be added with fields left unset.
                Columns.Add("NumSejour", typeof(string));
                Columns.Add("LibCodeRetour", typeof(string));
                Columns.Add("NumControl", typeof(int));
            }

            /// <summary>
            /// The new row is detached and is only kept once added to Rows.
            /// </summary>
            public ERREURRow NewERREURRow() { return (ERREURRow)NewRow(); }
            protected override Type GetRowType() { return typeof(ERREURRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ERREURRow(builder); }
        }

        public class TYPE_ERREURDataTable : DataTable
        {
            public TYPE_ERREURDataTable() : base("TYPE_ERREUR")
            {
                Columns.Add("NumControl", typeof(int));
                Columns.Add("LibType", typeof(string));
                Columns.Add("NbErreur", typeof(int));
            }

            public TYPE_ERREURRow NewTYPE_ERREURRow() { return (TYPE_ERREURRow)NewRow(); }
            protected override Type GetRowType() { return typeof(TYPE_ERREURRow); }
            /// <summary>
            /// The DataTable calls this for every row it makes, so all rows of this table are
            /// TYPE_ERREURRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TYPE_ERREURRow(builder); }
        }

        public class ERREURRow : DataRow
        {
            internal ERREURRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// A column still holding DBNull, such as one never set on a new row, makes these casts
            /// throw InvalidCastException when read.
            /// </summary>
            public string NumSejour { get { return (string)this["NumSejour"]; } set { this["NumSejour"] = value; } }
            public string LibCodeRetour { get { return (string)this["LibCodeRetour"]; } set { this["LibCodeRetour"] = value; } }
            public int NumControl { get { return (int)this["NumControl"]; } set { this["NumControl"] = value; } }
        }

        public class TYPE_ERREURRow : DataRow
        {
            internal TYPE_ERREURRow(DataRowBuilder builder) : base(builder) { }
            public int NumControl { get { return (int)this["NumControl"]; } set { this["NumControl"] = value; } }
            public string LibType { get { return (string)this["LibType"]; } set { this["LibType"] = value; } }
            public int NbErreur { get { return (int)this["NbErreur"]; } set { this["NbErreur"] = value; } }
        }
    }
}
