using Google.Protobuf.Reflection;

namespace Mysqlx.Crud
{
  /// <summary>Holder for enum ViewAlgorithm</summary>
  internal enum ViewAlgorithm
  {
    /// <summary>
    ///*
    /// ALGORITHM options for how to the view SQL statements
    ///
    /// From the MySQL documentation: "The ALGORITHM clause affects how MySQL
    /// processes the view.
    /// The DEFINER and SQL SECURITY clauses specify the security context to be used when
    /// checking access privileges at view invocation time. The WITH CHECK OPTION clause can be
    /// given to constrain inserts or updates to rows in tables referred to by the view."
    /// *
    /// </summary>
    [OriginalName("NONE_ViewAlgorithm")] NoneViewAlgorithm = 0,
    /// <summary>
    /// Zero means no algorithm was given, which differs from Undefined, 1.
    /// </summary>
    [OriginalName("UNDEFINED")] Undefined = 1,
    [OriginalName("MERGE")] Merge = 2,
    [OriginalName("TEMPTABLE")] Temptable = 3
  }
}
