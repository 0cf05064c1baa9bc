/*
 * Contract for a typed value that reports its null state, MySQL and CLR types, and writes, reads
 * or skips itself in a MySqlPacket.
 */
using MySql.Data.MySqlClient;
using System;
using System.Security;

namespace MySql.Data.Types
{
  internal interface IMySqlValue
  {
    bool IsNull { get; }

    MySqlDbType MySqlDbType { get; }

    object Value { get; }

    System.Type SystemType { get; }

    string MySqlTypeName { get; }

    void WriteValue(MySqlPacket packet, bool binary, object value, int length);

    IMySqlValue ReadValue(MySqlPacket packet, long length, bool isNull);

    void SkipValue(MySqlPacket packet);
  }
}
