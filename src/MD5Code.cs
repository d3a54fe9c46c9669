using System;
using System.Text;

/// <summary>
/// Reversible encoding of saved keys and values: Decode(Encode(s)) gives s back.
/// </summary>
public class MD5Code
{
	public static string Encode(string text)
	{
		return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
	}

	public static string Decode(string text)
	{
		return Encoding.UTF8.GetString(Convert.FromBase64String(text));
	}
}
