/*
 * Decides whether a utility is enabled from one bit of the XOR of two stored setting bytes.
 */
using System;

using NorreLia.Data;

namespace NorreLia.Application
{
	public class Utilities
	{
		internal  Utilities() {}
		
		public bool Get(int utilityId)
		{
         Pair<object> setting = Valdanex.Get("Utilities");
         byte[] bytes = setting.Two as byte[];
         byte first = bytes[0];
         byte second = bytes[1];

         int result = first ^ second;
         // Id 3 gives mask 4, testing bit 2.
         int mask = (int)Math.Pow(2, utilityId - 1);

         return (result & mask) == mask;
		}
	}
}
