/*
 * XORs each character of a string with a key, returning null unless called from within this same
 * assembly.
 */
using System.Reflection;
using System.Text;

class Module1
{
	public static string SERT(string text, int key = 0)
	{
		if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
		{
			return null;
		}
		StringBuilder stringBuilder = new StringBuilder();
		int num = 0;
		while (num < text.Length)
		{
			// The cast keeps only the low 16 bits of the XOR result.
			stringBuilder.Append((char)(text[num] ^ key));
			num++;
		}
		return stringBuilder.ToString();
	}
}
