/*
 * Protobuf enum keeping wire names in OriginalName; Cdnone 0, Date 1, Datetime 2.
 */
using Google.Protobuf.Reflection;

namespace Mysqlx.Resultset
{
  /// <summary>Holder for enum ContentType_DATETIME</summary>
  internal enum ContentType_DATETIME
  {
    [OriginalName("CDNONE")] Cdnone = 0,
    [OriginalName("DATE")] Date = 1,
    [OriginalName("DATETIME")] Datetime = 2
  }
}
