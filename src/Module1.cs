using System.Reflection;
using System.Text;

class Module1
{
	public static string SERT(string e, int n = 0)
	{
		// Callers from any other assembly get null rather than the converted string.
		if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
		{
			return null;
		}
		string text = e;
		StringBuilder stringBuilder = new StringBuilder();
		int num = 0;
		while (num < text.Length)
		{
			char value = text[num];
			stringBuilder.Append((char)(value ^ n));
			num++;
		}
		return stringBuilder.ToString();
	}
}
