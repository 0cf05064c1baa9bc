/*
 * Two modes: PlainAccess is 0 and the default, MySQL41 is 1.
 */
namespace MySqlX.DataAccess
{
  internal enum AuthenticationMode
  {
    PlainAccess,
    MySQL41
  }
}
