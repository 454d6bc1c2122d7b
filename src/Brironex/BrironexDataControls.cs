/*
 * Declares the program's data set and table types and a purchase data set. Once constructed, the
 * purchase data set holds eight named tables, each also reachable through a property that looks it
 * up by name.
 */
using System.Data;

namespace BrironexDataControls
{
    /// <summary>The program's data table.</summary>
    public class BrironexDataTable : DataTable
    {
    }

    /// <summary>The program's data set.</summary>
    public class BrironexDataSet : DataSet
    {
        public BrironexDataSet() { }
        public BrironexDataSet(string dataSetName) : base(dataSetName) { }
    }
}

namespace BrironexDataControls.DataSets
{
    /// <summary>
    /// The purchase data set whose tables the report designer offers as data sources for fields.
    /// </summary>
    public class dsPurchase : BrironexDataSet
    {
        /// <summary>
        /// The data set is named "dsPurchase"; each table is added with a name only, so it starts
        /// with no columns and no rows.
        /// </summary>
        public dsPurchase() : base("dsPurchase")
        {
            Tables.Add("Transaction");
            Tables.Add("Detail");
            Tables.Add("BillingHeadDtl");
            Tables.Add("Return");
            Tables.Add("VoucherDtl");
            Tables.Add("AdjustmentsHdr");
            Tables.Add("AdvanceAdj");
            Tables.Add("TaxDetail");
        }

        /// <summary>
        /// Each property looks the table up by name on every call and holds no reference of its
        /// own, so it reflects whatever the Tables collection contains at the time.
        /// </summary>
        public DataTable Transaction { get { return Tables["Transaction"]; } }
        public DataTable Detail { get { return Tables["Detail"]; } }
        public DataTable BillingHeadDtl { get { return Tables["BillingHeadDtl"]; } }
        public DataTable Return { get { return Tables["Return"]; } }
        public DataTable VoucherDtl { get { return Tables["VoucherDtl"]; } }
        public DataTable AdjustmentsHdr { get { return Tables["AdjustmentsHdr"]; } }
        public DataTable AdvanceAdj { get { return Tables["AdvanceAdj"]; } }
        public DataTable TaxDetail { get { return Tables["TaxDetail"]; } }
    }
}
