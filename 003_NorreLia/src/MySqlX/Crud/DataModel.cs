using Google.Protobuf.Reflection;

namespace Mysqlx.Crud
{
  /// <summary>Holder for enum DataModel</summary>
  internal enum DataModel
  {
    /// <summary>
    ///*
    /// DataModel to be used with the Find command.
    ///
    /// When executing a Find operation one of these data models can be selected.
    /// Depending on the data model, the statement will be interpreted differently.
    ///
    /// In example, the projection, grouping and search parameters will be interpreted
    /// differently based on the set data model. Aggregate functions are only available with
    /// TABLE datamodel, though simple functions are available to both but their names may vary.
    /// As another example, documents have a flexible schema, so referring to columns (fields)
    /// in any clause (except sorting) must make use of the JSON document paths, although
    /// identifiers are case sensitive the same rule of quoting applies to them (i.e MyColumn -> `MyColumn`)
    /// The data model also defines what is returned by the server, in case of tables
    /// the columns are relational, thus returns structured data, in case of documents
    /// returns an unstructured set of fields.
    /// *
    /// </summary>
    [OriginalName("NONE_DataModel")] NoneDataModel = 0,

    /// <summary>
    /// *< Uses the DOCUMENT data model, executions are performed against documents in collection
    /// </summary>
    [OriginalName("DOCUMENT")] Document = 1,

    /// <summary>
    /// *< Uses the TABLE data model, exections are performed againts rows in table
    /// </summary>
    [OriginalName("TABLE")] Table = 2
  }
}
