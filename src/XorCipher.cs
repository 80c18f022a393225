/// <summary>
/// XORs data in place with a keystream from a linear congruential generator seeded by key bytes 0
/// and 2 and the length. Each byte also mixes in key byte 1 and the preceding input byte.
/// </summary>
internal static class XorCipher
{
	public static byte[] ApplyKeystream(byte[] key, byte[] data)
	{
		byte keyByte = key[1];
		int length = data.Length;
		byte previousByte = (byte)(length + 11 ^ keyByte + 7);
		uint state = (key[0] | (uint)key[2] << 8) + ((uint)previousByte << 3);
		ushort randomBits = 0;
		for (int i = 0; i < length; i++)
		{
			if ((i & 1) == 0)
			{
				state = state * 214013u + 2531011u;
				randomBits = (ushort)(state >> 16);
			}
			byte keystreamByte = (byte)randomBits;
			randomBits >>= 8;
			byte dataByte = data[i];
			data[i] = (byte)(dataByte ^ keyByte ^ previousByte + 3 ^ keystreamByte);
			previousByte = dataByte;
		}
		return data;
	}
}
