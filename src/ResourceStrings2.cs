/*
 * Returns strings by integer id, reading each one on first request from a resource embedded in the
 * executing assembly and caching it. The first lookup opens the resource and reads a header that
 * selects a shared key, a fixed per-entry key length, or per-entry length fields. Each id then
 * maps to a stream position where the entry is read, passed through XorCipher, optionally mixed
 * with the assembly's public key token, and decoded.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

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
		// Once allLoaded is set the cache is never written again, so it is read without the lock;
		// an unknown id then yields null.
		if (ResourceStrings2.allLoaded)
		{
            ResourceStrings2.cache.TryGetValue(id, out result);
			return result;
		}
		string text;
		Monitor.Enter(ResourceStrings2.cache);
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
					short sharedKeyLength = (short)(ResourceStrings2.reader.ReadInt16() ^ -22344);
					if (sharedKeyLength == 0)
					{
						ResourceStrings2.keyLength = (short)(ResourceStrings2.reader.ReadInt16() ^ -9143);
					}
					else
					{
						ResourceStrings2.sharedKey = ResourceStrings2.reader.ReadBytes(sharedKeyLength);
					}
					ResourceStrings2.publicKeyToken = executingAssembly.GetName().GetPublicKeyToken();
					// An empty token is treated as absent, so the token step below is skipped.
					if (ResourceStrings2.publicKeyToken != null && ResourceStrings2.publicKeyToken.Length == 0)
					{
						ResourceStrings2.publicKeyToken = null;
					}
				}
				long offset = id ^ 109516929;
				ResourceStrings2.reader.BaseStream.Position = offset;
				byte[] key;
				if (ResourceStrings2.sharedKey != null)
				{
					key = ResourceStrings2.sharedKey;
				}
				else
				{
					short entryKeyLength = (ResourceStrings2.keyLength != -1) ? ResourceStrings2.keyLength : ((short)(ResourceStrings2.reader.ReadInt16() ^ -18356 ^ (int)offset));
					key = ((entryKeyLength != 0) ? ResourceStrings2.reader.ReadBytes(entryKeyLength) : null);
				}
				int length = ResourceStrings2.reader.ReadInt32() ^ (int)offset ^ -763087462;
				// The top bit of the stored length marks entries kept as one byte per char;
				// clearing it leaves the byte count.
				bool oneBytePerChar = (length & int.MinValue) != 0;
				if (oneBytePerChar)
				{
					length &= int.MaxValue;
				}
				byte[] bytes = XorCipher.ApplyKeystream(key, ResourceStrings2.reader.ReadBytes(length));
				if ((ResourceStrings2.publicKeyToken != null) != ResourceStrings2.hashOnly)
				{
					for (int i = 0; i < length; i++)
					{
						byte tokenByte = ResourceStrings2.publicKeyToken[i & 7];
						// Token bytes repeat every 8 positions and are rotated left by 3 bits
						// first, so 0x81 becomes 0x0C.
						tokenByte = (byte)(tokenByte << 3 | tokenByte >> 5);
						bytes[i] = (byte)(bytes[i] ^ tokenByte);
					}
				}
				if (oneBytePerChar && !ResourceStrings2.hashOnly)
				{
					char[] chars = new char[length];
					for (int j = 0; j < length; j++)
					{
						chars[j] = (char)bytes[j];
					}
					text = new string(chars);
				}
				else
				{
					text = Encoding.Unicode.GetString(bytes, 0, bytes.Length);
				}
				if (ResourceStrings2.hashOnly)
				{
					text = (id + length ^ 936568).ToString("X");
				}
				text = string.Intern(text);
				ResourceStrings2.cache.Add(id, text);
				// With all 332 entries cached, the reader and keys are released and later lookups
				// take the lock-free path.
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
			Monitor.Exit(ResourceStrings2.cache);
		}
		return result;
	}
}
