// Stand-in for NGUI 3.x: NGUIText, the shared text settings that a label loads before measuring,
// wrapping and colour encoding. No font is rasterised: a glyph is fontSize wide for wide (CJK and
// full-width) characters and half of it for the others, plus spacingX; a line is fontSize high,
// lines are spacingY apart. With encoding on, [..] markup takes no room.
using System.Text;
using UnityEngine;

public static class NGUIText
{
	// A Font in Unity; typed Object while the engine stand-in has no Font type.
	public static Object dynamicFont;
	public static int fontSize = 16;
	public static float spacingX = 0f;
	public static float spacingY = 0f;
	public static int maxLines = 0;
	public static bool encoding = true;
	public static int regionWidth = 1000000;
	public static int regionHeight = 1000000;
	public static float finalLineHeight = 16f;

	/// <summary>Works out the values that follow from the settings (the line height).</summary>
	public static void Update() { Update(true); }

	public static void Update(bool request)
	{
		finalLineHeight = fontSize + spacingY;
	}

	static float GlyphWidth(char c)
	{
		if (c < ' ') return 0f;
		return (c >= '\u2E80' && c < '\uFF61') || c >= '\uFFE0' ? fontSize : fontSize * 0.5f;
	}

	/// <summary>Width of one line (no line breaks in it), markup left out when encoding is on.</summary>
	static float LineWidth(string text, int start, int end)
	{
		float x = 0f;
		int glyphs = 0;
		for (int i = start; i < end; ++i)
		{
			if (encoding && text[i] == '[')
			{
				int j = i;
				if (ParseSymbol(text, ref j))
				{
					i = j - 1;
					continue;
				}
			}
			x += GlyphWidth(text[i]) + spacingX;
			++glyphs;
		}
		return glyphs > 0 ? x - spacingX : 0f;
	}

	/// <summary>Size of the text as printed with the current settings: its widest line by its lines.</summary>
	public static Vector2 CalculatePrintedSize(string text)
	{
		if (string.IsNullOrEmpty(text)) return Vector2.zero;
		float w = 0f;
		int lines = 0, start = 0;
		for (int i = 0; i <= text.Length; ++i)
		{
			if (i < text.Length && text[i] != '\n') continue;
			w = Mathf.Max(w, LineWidth(text, start, i));
			++lines;
			start = i + 1;
		}
		return new Vector2(w, lines * fontSize + (lines - 1) * spacingY);
	}

	/// <summary>
	/// Breaks the text into lines no wider than regionWidth, at the last space of a line where it
	/// has one (the space becomes the line break), else between characters, and keeps as many lines
	/// as regionHeight and maxLines allow. False when text was left out; finalText holds what fits.
	/// keepCharCount is accepted as NGUI has it: a space that breaks a line is always kept as the break.
	/// </summary>
	public static bool WrapText(string text, out string finalText, bool keepCharCount)
	{
		finalText = "";
		if (regionWidth < 1 || regionHeight < 1 || fontSize < 1) return false;
		if (string.IsNullOrEmpty(text)) return true;
		int lineLimit = Mathf.FloorToInt((regionHeight + spacingY) / (fontSize + spacingY));
		if (maxLines > 0) lineLimit = Mathf.Min(lineLimit, maxLines);
		if (lineLimit < 1) return false;

		StringBuilder sb = new StringBuilder();
		int lines = 1, lineStart = 0, lastSpace = -1;
		for (int i = 0; i < text.Length; ++i)
		{
			char c = text[i];
			if (encoding && c == '[')
			{
				int j = i;
				if (ParseSymbol(text, ref j))
				{
					sb.Append(text, i, j - i);
					i = j - 1;
					continue;
				}
			}
			bool overflow = c != '\n' && sb.Length > lineStart &&
				LineWidth(sb.ToString(), lineStart, sb.Length) + spacingX + GlyphWidth(c) > regionWidth;
			if (c != '\n' && !overflow)
			{
				if (c == ' ') lastSpace = sb.Length;
				sb.Append(c);
				continue;
			}
			if (lines == lineLimit)
			{
				finalText = sb.ToString();
				return false;
			}
			++lines;
			if (c == '\n' || c == ' ')
			{
				sb.Append('\n');
				lineStart = sb.Length;
			}
			else if (lastSpace >= lineStart)
			{
				sb[lastSpace] = '\n';
				lineStart = lastSpace + 1;
				sb.Append(c);
			}
			else
			{
				sb.Append('\n');
				lineStart = sb.Length;
				sb.Append(c);
			}
			lastSpace = -1;
		}
		finalText = sb.ToString();
		return true;
	}

	/// <summary>
	/// Whether a markup tag starts at index: [-], [b] [i] [u] [s] [c] [sub] [sup] and their
	/// closing tags, [url=..] and [/url], [RRGGBB] and [RRGGBBAA]. On a tag, index moves past it.
	/// </summary>
	public static bool ParseSymbol(string text, ref int index)
	{
		if (text == null || index < 0 || index + 2 >= text.Length || text[index] != '[') return false;
		int close = text.IndexOf(']', index + 1);
		if (close < 0) return false;
		string tag = text.Substring(index + 1, close - index - 1);
		bool ok;
		switch (tag)
		{
			case "-":
			case "b": case "i": case "u": case "s": case "c": case "sub": case "sup":
			case "/b": case "/i": case "/u": case "/s": case "/c": case "/sub": case "/sup": case "/url":
				ok = true;
				break;
			default:
				ok = tag.StartsWith("url=") || ((tag.Length == 6 || tag.Length == 8) && IsHex(tag));
				break;
		}
		if (ok) index = close + 1;
		return ok;
	}

	static bool IsHex(string s)
	{
		foreach (char c in s)
			if (HexValue(c) < 0) return false;
		return true;
	}

	static int HexValue(char c)
	{
		if (c >= '0' && c <= '9') return c - '0';
		if (c >= 'a' && c <= 'f') return c - 'a' + 10;
		if (c >= 'A' && c <= 'F') return c - 'A' + 10;
		return -1;
	}

	/// <summary>The colour's red, green and blue as six upper-case hex digits.</summary>
	public static string EncodeColor24(Color c)
	{
		int i = NGUIMath.ColorToInt(c) >> 8;
		return (i & 0xFFFFFF).ToString("X6");
	}

	/// <summary>Colour from six hex digits at offset (a digit that is not hex counts as 0), alpha 1.</summary>
	public static Color ParseColor24(string text, int offset)
	{
		float[] rgb = new float[3];
		for (int k = 0; k < 3; ++k)
		{
			int hi = Mathf.Max(HexValue(text[offset + 2 * k]), 0);
			int lo = Mathf.Max(HexValue(text[offset + 2 * k + 1]), 0);
			rgb[k] = ((hi << 4) | lo) / 255f;
		}
		return new Color(rgb[0], rgb[1], rgb[2]);
	}
}
