/*
 * Protobuf enum whose OriginalName attributes keep each member's wire name; 0 is the NONE entry.
 */
using Google.Protobuf.Reflection;

namespace Mysqlx.Crud
{
  /// <summary>Holder for enum ViewSqlSecurity</summary>
  internal enum ViewSqlSecurity
  {
    [OriginalName("NONE_ViewSqlSecurity")] NoneViewSqlSecurity = 0,
    [OriginalName("INVOKER")] Invoker = 1,
    [OriginalName("DEFINER")] Definer = 2
  }
}
