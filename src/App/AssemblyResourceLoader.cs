/*
 * Turns a Base64 string into text by reading the decoded bytes as UTF-16 little-endian.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace App
{
    internal partial class AssemblyResourceLoader
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string DecodeBase64(object value)
		{
			// A non-string argument throws InvalidCastException; null or malformed Base64 throws.
			byte[] bytes = System.Convert.FromBase64String((string)value);
			// Every two bytes form one character, so "QQA=" yields bytes 0x41 0x00, giving "A".
			return System.Text.Encoding.Unicode.GetString(bytes, 0, bytes.Length);
		}
	}
}
