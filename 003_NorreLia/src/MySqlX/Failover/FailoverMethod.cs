/*
 * Two failover orderings: Sequential is 0 and the default, Priority 1.
 */
namespace MySqlX.Failover
{
  internal enum FailoverMethod
  {
    Sequential,
    Priority
  }
}
