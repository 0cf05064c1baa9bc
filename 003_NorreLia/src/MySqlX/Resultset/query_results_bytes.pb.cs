/*
 * Protobuf enum for byte content kinds, wire names kept in OriginalName; Cbnone is 0 and the
 * default.
 */
using Google.Protobuf.Reflection;

namespace Mysqlx.Resultset
{
  /// <summary>Holder for enum ContentType_BYTES</summary>
  internal enum ContentType_BYTES
  {
    [OriginalName("CBNONE")] Cbnone = 0,
    [OriginalName("GEOMETRY")] Geometry = 1,
    [OriginalName("JSON")] Json = 2,
    [OriginalName("XML")] Xml = 3
  }
}
