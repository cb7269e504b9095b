using System.Data;

namespace time.track
{
    /// <summary>
    /// The employees' data the employee screen edits: here its fingerprints, one row per finger of
    /// an employee (the employee by his number on the terminals), in the column order the
    /// fingerprint panel reads (6 the template's flag, 7 whether it is valid).
    /// </summary>
    public class DtsEmployees : DataSet
    {
        public static class Columns
        {
            public const string FINGERPRINTS_TABLE = "FingerPrints";
            public const string IDFINGERPRINT_FIELD = "IdFingerPrint";
            public const string IDEMPLOYEE_FIELD = "IdEmployee";
            public const string IDHAND_FIELD = "IdHand";
            public const string IDFINGER_FIELD = "IdFinger";
            public const string PRINTSTEMPLATES_FIELD = "PrintsTemplates";
            public const string FINGERPRINT_FIELD = "FingerPrint";
            public const string FLAG_FIELD = "Flag";
            public const string VALID_FIELD = "Valid";
        }

        public DtsEmployees()
        {
            DataTable fingerPrints = Tables.Add(Columns.FINGERPRINTS_TABLE);
            fingerPrints.Columns.Add(Columns.IDFINGERPRINT_FIELD, typeof(string));
            fingerPrints.Columns.Add(Columns.IDEMPLOYEE_FIELD, typeof(int));
            fingerPrints.Columns.Add(Columns.IDHAND_FIELD, typeof(int));
            fingerPrints.Columns.Add(Columns.IDFINGER_FIELD, typeof(int));
            fingerPrints.Columns.Add(Columns.PRINTSTEMPLATES_FIELD, typeof(object));
            fingerPrints.Columns.Add(Columns.FINGERPRINT_FIELD, typeof(byte[]));
            fingerPrints.Columns.Add(Columns.FLAG_FIELD, typeof(int));
            fingerPrints.Columns.Add(Columns.VALID_FIELD, typeof(int));
        }

        public DataTable FingerPrints
        {
            get { return Tables[Columns.FINGERPRINTS_TABLE]; }
        }
    }
}
