// 字串解碼
public class StringDecoder
{
	public StringDecoder() {
	}

	// 解碼
	public static string Decode( string value ) {
		int length = value.Length;
		char[] chars = new char[length];
		for ( int i = 0; i < chars.Length; i++ ) {
			char ch = value[i];
			// The low byte is XORed with length minus i and the high byte with i; for length 3,
			// character 0 uses 3 and 0.
			byte low = (byte)(ch ^ (length - i));
			byte high = (byte)((ch >> 8) ^ i);
			chars[i] = (char)((high << 8) | low);
		}
		return string.Intern( new string( chars ) );
	}
}
