/*
 * Reads values from the Windows registry and reports them either as yes/no presence flags or as
 * strings. Each key path is Registry.Software joined directly with a subkey string from
 * Resources2.Strings.o5WcDVaajB. HasProductValue, HasInstallValue, HasLicenseValue and
 * HasUserValue test value 8964 for non-null. The Read methods fetch value 8834 and return an empty
 * string when the value is absent. The remaining Has methods call a Read method and compare its
 * result to an empty string. No state is kept, so every call is a fresh lookup and calls may come
 * in any order.
 */
using System;
using System.Runtime.CompilerServices;
using Registry = NorreLia.Microsoft.Windows.Registry;

namespace RegistryAccess
{
	[Obsolete("use ACAD static class instead")]
	internal static class RegistryValueReader
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static bool HasProductValue()
		{
			// string.Concat adds no separator, so the subkey text must fit directly after
			// Registry.Software. Any non-null result counts as present, even an empty string.
			object obj = Registry.Get(string.Concat(Registry.Software, Resources2.Strings.o5WcDVaajB(8886)), Resources2.Strings.o5WcDVaajB(8964));
			bool flag = (obj != null);
			return flag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static bool HasInstallValue()
		{
			// Same check as HasProductValue, on subkey 9068's neighbour 8990, which
			// ReadInstallPath also reads.
			object obj = Registry.Get(string.Concat(Registry.Software, Resources2.Strings.o5WcDVaajB(8990)), Resources2.Strings.o5WcDVaajB(8964));
			bool flag = (obj != null);
			return flag;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool HasLicenseValue()
		{
			// Uses subkey 9068, which ReadLicenseKey reads for value 8834, not 8964.
			object obj = Registry.Get(string.Concat(Registry.Software, Resources2.Strings.o5WcDVaajB(9068)), Resources2.Strings.o5WcDVaajB(8964));
			bool flag = (obj != null);
			return flag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static bool HasUserValue()
		{
			// Uses subkey 9146, which ReadDataFolder also uses.
			object obj = Registry.Get(string.Concat(Registry.Software, Resources2.Strings.o5WcDVaajB(9146)), Resources2.Strings.o5WcDVaajB(8964));
			bool flag = (obj != null);
			return flag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static bool HasVersionValue()
		{
			// False covers two cases: the value is missing, or it exists but its text is empty.
			// Callers cannot tell these apart.
			bool result = ReadVersionText() != "";
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static bool HasCompanyValue()
		{
			// Works the same way through ReadCompanyName on subkey 9302.
			bool result = ReadCompanyName() != "";
			return result;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool HasUserName()
		{
			bool result = ReadUserName() != "";
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static bool HasLocalPathValue()
		{
			bool result = ReadLocalPath() != "";
			return result;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ReadProductName()
		{
			// On the same subkey, HasProductValue tests 8964 while this reads 8834. So a true
			// HasProductValue does not promise a non-empty result here.
			object obj = Registry.Get(string.Concat(Registry.Software, Resources2.Strings.o5WcDVaajB(8886)), Resources2.Strings.o5WcDVaajB(8834));
			bool flag = (obj != null);
			string result;
			if (flag)
			{
				// A non-string value comes back as the text from its own ToString.
				result = obj.ToString();
			}
			else
			{
				// An empty string stands for "missing", so callers and the Has methods never
				// receive null.
				result = "";
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static string ReadInstallPath()
		{
			object obj = Registry.Get(string.Concat(Registry.Software, Resources2.Strings.o5WcDVaajB(8990)), Resources2.Strings.o5WcDVaajB(8834));
			bool flag = (obj != null);
			string result;
			if (flag)
			{
				result = obj.ToString();
			}
			else
			{
				result = "";
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static string ReadLicenseKey()
		{
			object obj = Registry.Get(string.Concat(Registry.Software, Resources2.Strings.o5WcDVaajB(9068)), Resources2.Strings.o5WcDVaajB(8834));
			bool flag = (obj != null);
			string result;
			if (flag)
			{
				result = obj.ToString();
			}
			else
			{
				result = "";
			}
			return result;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ReadDataFolder()
		{
			object obj = Registry.Get(string.Concat(Registry.Software, Resources2.Strings.o5WcDVaajB(9146)), Resources2.Strings.o5WcDVaajB(8834));
			bool flag = (obj != null);
			string result;
			if (flag)
			{
				result = obj.ToString();
			}
			else
			{
				result = "";
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static string ReadVersionText()
		{
			// Subkey 9224 is read only here and, indirectly, through HasVersionValue.
			object obj = Registry.Get(string.Concat(Registry.Software, Resources2.Strings.o5WcDVaajB(9224)), Resources2.Strings.o5WcDVaajB(8834));
			bool flag = (obj != null);
			string result;
			if (flag)
			{
				result = obj.ToString();
			}
			else
			{
				result = "";
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static string ReadCompanyName()
		{
			object obj = Registry.Get(string.Concat(Registry.Software, Resources2.Strings.o5WcDVaajB(9302)), Resources2.Strings.o5WcDVaajB(8834));
			bool flag = (obj != null);
			string result;
			if (flag)
			{
				result = obj.ToString();
			}
			else
			{
				result = "";
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static string ReadUserName()
		{
			// Subkey 9380 feeds HasUserName. It is a separate subkey from 9146, which HasUserValue
			// checks.
			object obj = Registry.Get(string.Concat(Registry.Software, Resources2.Strings.o5WcDVaajB(9380)), Resources2.Strings.o5WcDVaajB(8834));
			bool flag = (obj != null);
			string result;
			if (flag)
			{
				result = obj.ToString();
			}
			else
			{
				result = "";
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static string ReadLocalPath()
		{
			// Subkey 9458 feeds HasLocalPathValue. A missing value yields an empty string, as in
			// the other Read methods.
			object obj = Registry.Get(string.Concat(Registry.Software, Resources2.Strings.o5WcDVaajB(9458)), Resources2.Strings.o5WcDVaajB(8834));
			bool flag = (obj != null);
			string result;
			if (flag)
			{
				result = obj.ToString();
			}
			else
			{
				result = "";
			}
			return result;
		}
	}
}
