using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

/// <summary>
/// Decodes strings by numeric id from an embedded resource, then interns and caches them. The total
/// number of entries is 332.
/// </summary>
internal static class ResourceStrings2
{
	private static BinaryReader reader;

	private static byte[] sharedKey;

	private static short keyLength;

	private static bool hashOnly;

	private static byte[] publicKeyToken;

	private static bool allLoaded;

	private static readonly Dictionary<int, string> cache = new Dictionary<int, string>(332);

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string LookupString(int id)
	{
		string result;
		// Once everything is loaded the cache no longer changes, so it is read without the lock.
		// An unknown id returns null.
		if (ResourceStrings2.allLoaded)
		{
            ResourceStrings2.cache.TryGetValue(id, out result);
			return result;
		}
		string text;
		Dictionary<int, string> dictionary;
		// The lock also guards the shared reader, whose stream position is moved on every lookup.
		Monitor.Enter(dictionary = ResourceStrings2.cache);
		try
		{
			if (ResourceStrings2.cache.TryGetValue(id, out text))
			{
				result = text;
			}
			else
			{
				if (ResourceStrings2.reader == null)
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					ResourceStrings2.hashOnly = false;
					ResourceStrings2.reader = new BinaryReader(executingAssembly.GetManifestResourceStream("\u2004\u2000\u200B\u2009\u2002\u2003\u2002\u2009\u200A\u2005\u2007\u2002\u2003\u2004"));
					short num = (short)(ResourceStrings2.reader.ReadInt16() ^ -22344);
					// A zero header means each entry carries its own key. Otherwise one shared key
					// of that many bytes follows.
					if (num == 0)
					{
						ResourceStrings2.keyLength = (short)(ResourceStrings2.reader.ReadInt16() ^ -9143);
					}
					else
					{
						ResourceStrings2.sharedKey = ResourceStrings2.reader.ReadBytes((int)num);
					}
					ResourceStrings2.publicKeyToken = executingAssembly.GetName().GetPublicKeyToken();
					if (ResourceStrings2.publicKeyToken != null && ResourceStrings2.publicKeyToken.Length == 0)
					{
						ResourceStrings2.publicKeyToken = null;
					}
				}
				// The id maps straight to the entry's byte offset in the resource.
				long num2 = (long)(id ^ 109516929);
				ResourceStrings2.reader.BaseStream.Position = num2;
				byte[] value;
				if (ResourceStrings2.sharedKey != null)
				{
					value = ResourceStrings2.sharedKey;
				}
				else
				{
					short num3 = (ResourceStrings2.keyLength != -1) ? ResourceStrings2.keyLength : ((short)(ResourceStrings2.reader.ReadInt16() ^ -18356 ^ (int)num2));
					value = ((num3 != 0) ? ResourceStrings2.reader.ReadBytes((int)num3) : null);
				}
				int num4 = ResourceStrings2.reader.ReadInt32() ^ (int)num2 ^ -763087462;
				// The top bit of the length marks one byte per character. It is cleared before the
				// value is used as a length.
				bool flag = (num4 & int.MinValue) != 0;
				if (flag)
				{
					num4 &= int.MaxValue;
				}
				byte[] array = XorCipher.ApplyKeystream(value, ResourceStrings2.reader.ReadBytes(num4));
				if ((ResourceStrings2.publicKeyToken != null) != ResourceStrings2.hashOnly)
				{
					for (int i = 0; i < num4; i++)
					{
						// The eight token bytes repeat, each rotated left by three bits.
						byte b = ResourceStrings2.publicKeyToken[i & 7];
						b = (byte)(b << 3 | b >> 5);
						array[i] = (byte)(array[i] ^ b);
					}
				}
				if (flag && !ResourceStrings2.hashOnly)
				{
					char[] array2 = new char[num4];
					for (int j = 0; j < num4; j++)
					{
						array2[j] = (char)array[j];
					}
					text = new string(array2);
				}
				else
				{
					text = Encoding.Unicode.GetString(array, 0, array.Length);
				}
				if (ResourceStrings2.hashOnly)
				{
					text = (id + num4 ^ 936568).ToString("X");
				}
				text = string.Intern(text);
				ResourceStrings2.cache.Add(id, text);
				// After the last entry, the reader and keys are released and later lookups take
				// the lock-free path.
				if (ResourceStrings2.cache.Count == 332)
				{
					ResourceStrings2.reader.Close();
					ResourceStrings2.reader = null;
					ResourceStrings2.publicKeyToken = null;
					ResourceStrings2.sharedKey = null;
					ResourceStrings2.allLoaded = true;
				}
				result = text;
			}
		}
		finally
		{
			Monitor.Exit(dictionary);
		}
		return result;
	}
}
