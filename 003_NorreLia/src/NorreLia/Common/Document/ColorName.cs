/*
 * Numbers colors from 1, leaving 0 for ByLayer and 8 for UserDefined.
 */
namespace NorreLia.Common.Document
{
public enum ColorName
{
  ByLayer = 0,
  Black = 1,
  Red = 2,
  Yellow = 3,
  Green = 4,
  Cyan = 5,
  Blue = 6,
  Magenta = 7,
  UserDefined = 8
}
}
