using Google.Protobuf.Reflection;

namespace Mysqlx.Crud
{
  /// <summary>Holder for enum ViewCheckOption</summary>
  internal enum ViewCheckOption
  {
    /// <summary>
    ///*
    /// ALGORITHM options for how to the view SQL statements
    ///
    /// From the MySQL documentation: "The ALGORITHM clause affects how MySQL
    /// processes the view. The DEFINER and SQL SECURITY clauses specify the
    /// security context to be used when checking access privileges at view
    /// invocation time.The
    ///        WITH CHECK OPTION clause can be given to constrain inserts
    ///        or updates to rows in tables referred to by the view."
    /// *
    /// </summary>
    [OriginalName("NONE_ViewCheckOption")] NoneViewCheckOption = 0,
    /// <summary>
    /// Zero means no check option was given.
    /// </summary>
    [OriginalName("LOCAL")] Local = 1,
    [OriginalName("CASCADED")] Cascaded = 2
  }
}
