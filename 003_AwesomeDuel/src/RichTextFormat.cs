/*
 * Turns BBCode-style markup into a measured tree of lines and symbols for NGUI, then gives each
 * symbol a position. Format parses the string with bbsharp and walks the nodes recursively. Each
 * text run, image, custom or extern symbol and nested block joins the current line of a
 * TextContentInfo, or opens a new line when it would pass MaxContentWidth; text is wrapped by
 * measuring it with NGUIText through the shared labelTemp. Layout then trims to maxLine, anchors
 * the root at the static pivot, and positions lines top to bottom and symbols left to right. All
 * of this runs through static state, so labelTemp must be set before Format, and Layout follows
 * the Format calls for the same root.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using bbsharp;
using System.Text.RegularExpressions;

/// <summary>
/// Static fields for rich format.
/// </summary>

public static class RichTextFormat
{
	/// <summary>
	/// ResizeHeight makes a TextRootInfo report its MaxWidth as its width after each measurement,
	/// so only its height follows the content; ResizeFreely lets both follow the content.
	/// </summary>
	public enum Overflow
	{
		ResizeHeight,
		ResizeFreely,
	}
	
	/// <summary>
	/// Auto on a block defers to the static hAlign when positions are computed; GetTextOffset maps
	/// Left, Center and Right to 0, 0.5 and 1.
	/// </summary>
	public enum HorizontalAlignment
	{
		Auto,
		Left, 
		Center,
		Right,
	}
	
	/// <summary>
	/// Auto defers to the static vAlign; Top, Mid and Bottom become 1, 0.5 and 0, the share of a
	/// line's spare height added below a shorter symbol.
	/// </summary>
	public enum VerticalAlignment
	{
		Auto,
		Top, 
		Mid,
		Bottom,
	}
	
	public enum FormatType
	{
		None,
		BBCode,
		XML,
	}
	
	/// <summary>
	/// Kind tag set by each symbol constructor and exposed through TextSymbolInfo.type;
	/// TextBackgroundInfo reports Sprite.
	/// </summary>
	public enum SymbolType
	{
		Label,
		Sprite,
		Texture,
		Custom,
		Content,
		Extern,
	}
	
	/// <summary>
	/// How CheckMaxLine trims content whose real line count passes maxLine: NotAllow and CutTop
	/// drop lines from the top, CutBottom from the end; only NotAllow makes it return false.
	/// </summary>
	public enum MaxLineCutType
	{
		NotAllow,
		CutTop,
		CutBottom,
	}
	
	public enum FloatType
	{
		Right,
		Left,
	}
	
	/// <summary>
	/// One entry of a node's attribute string: key, the raw value (the key itself when no ':'
	/// follows), and values, the value split on '*', which stays null for a bare key.
	/// </summary>
	public class NodeAttribute
	{
		public string key;
		public string value;
		public string[] values;
	}
	
	/// <summary>
	/// Atlas searched by name for img symbols; a name it lacks, or a null atlas, yields a
	/// TextureSymbolInfo instead of a sprite.
	/// </summary>
	public static UIAtlas atlas = null;
	/// <summary>
	/// Optional provider that rewrites shorthand symbols in the source string before parsing and
	/// supplies the source size of custom symbols; without it custom tags are skipped.
	/// </summary>
	public static RichTextCustomData customData = null;
	/// <summary>
	/// Providers for ex tags, searched in order; the first whose HasSymbol accepts the key supplies
	/// the size and is stored on the symbol.
	/// </summary>
	public static BaseTextRichSymbolData[] externSymbolDatas = null;
	
	/// <summary>
	/// Starting margins and paddings for every c and p block; a block's margin or padding attribute
	/// overrides them side by side.
	/// </summary>
	public static int defaultMarginTop = 0;
	public static int defaultMarginBottom = 0;
	public static int defaultMarginLeft = 0;
	public static int defaultMarginRight = 0;
	public static int defaultPaddingTop = 0;
	public static int defaultPaddingBottom = 0;
	public static int defaultPaddingLeft = 0;
	public static int defaultPaddingRight = 0;
	
	/// <summary>
	/// Template label whose font, font size and spacing drive all measuring and line spacing;
	/// Format reads it at once, so it must be assigned first.
	/// </summary>
	public static UILabel labelTemp = null;
	/// <summary>
	/// Root of the tree being built, set by both Format overloads and given to each line CreateLine
	/// makes.
	/// </summary>
	private static TextRootInfo root = null;
	/// <summary>
	/// Separators of the attribute syntax: ',' between entries, ':' between key and value, '*'
	/// between the parts of a multi-part value, as in size:24*24.
	/// </summary>
	private static char[] AttributeSplit = new char[]{ ',' };
	private static char[] AttributeKeySplit = new char[]{ ':' };
	public static char[] AttributeValueSplit = new char[]{ '*' };
	
	/// <summary>
	/// Tag names dispatched by ParseBBCodeNode: span is a text run, t only carries label attributes
	/// for the spans inside it, img an atlas sprite or texture, custom and ex provider symbols, p a
	/// block that starts a new line and c an inline block.
	/// </summary>
	const string Text_TagName = "span";
	const string Text_Attribute_TagName = "t";
	const string Image_TagName = "img";
	const string Custom_TagName = "custom";
	const string Paragraph_TagName = "p";
	const string Span_TagName = "c";
	const string Extern_TagName = "ex";
	
	/// <summary>
	/// Attribute keys looked up in a node's attribute dictionary; flags such as b, u or the
	/// background's f count by presence alone.
	/// </summary>
	const string Bg_Attribute = "bg";
	const string Bg_Foreground_Value = "f";
	const string Size_Attribute = "size";
	const string CSize_Attribute = "csize";
	const string Url_Attribute = "url";
	const string Color_Attribute = "color";
	const string B_Attribute = "b";
	const string U_Attribute = "u";
	const string S_Attribute = "s";
	const string Sub_Attribute = "sub";
	const string Sup_Attribute = "sup";
	const string I_Attribute = "i";
	const string FontSize_Attribute = "fsize";
	
	/// <summary>
	/// Values of the type attribute; any other value falls back to Simple.
	/// </summary>
	const string SpriteType_Attribute = "type", 
		SpriteType_Simple_Value = "simple", 
		SpriteType_Sliced_Value = "sliced", 
		SpriteType_Tiled_Value = "tiled", 
		SpriteType_Filled_Value = "filled", 
		SpriteType_Advanced_Value = "advanced";
	
	const string Valign_Attribute = "valign", 
		Valign_Top_Value = "top", 
		Valign_Mid_Value = "mid", 
		Valign_Bottom_Value = "bottom";
	
	const string Halign_Attribute = "halign", 
		Halign_Left_Value = "left", 
		Halign_Center_Value = "center", 
		Halign_Right_Value = "right";
	
	const string Margin_Attribute = "margin";
	const string Padding_Attribute = "padding";
	
	/// <summary>
	/// Anchor Layout uses to place the root's top-left corner relative to its origin.
	/// </summary>
	public static UIWidget.Pivot pivot;
	
	/// <summary>
	/// Removes each bracketed run by shortest match, so "[b]hi[/b]" gives "hi"; a null input gives
	/// an empty string.
	/// </summary>
	public static string ReplaceBBCode(string str, string replacement = "")
	{
		if (str == null)
		{
			return string.Empty;
		}
		return Regex.Replace(str, @"\[.*?\]|\[/\.*?\]", replacement);
	}
	
	/// <summary>
	/// Deletes each "color:" key with the word characters after it, so "[t=color:red,b]" becomes
	/// "[t=,b]"; null gives an empty string.
	/// </summary>
	public static string IgnoreBBCodeColor(string str)
	{
		if (str == null)
		{
			return string.Empty;
		}
		return Regex.Replace(str, @"color:\w*", string.Empty);
	}
	
	/// <summary>
	/// Replaces every '[' and ']' with replacement and keeps the text between them; str must not be
	/// null here.
	/// </summary>
	public static string ReplaceBBCodeBracket(string str, string replacement = "")
	{
		string result = str.Replace("[", replacement);
		result = result.Replace("]", replacement);
		return result;
	}
	
	/// <summary>
	/// Trims content to maxLine using RealLineCount, which counts a line holding a nested block as
	/// that block's real lines, so one removal can drop several. With maxLine 3 and five plain
	/// lines under CutTop, the first two lines are removed and cleared. Returns true when no limit
	/// is set, false for null content, and under NotAllow false once the limit is reached; Layout
	/// discards the result.
	/// </summary>
	private static bool CheckMaxLine(TextContentInfo content)
	{
		if (maxLine <= 0)
		{
			return true;
		}
		if (content == null)
		{
			return false;
		}
		if (content.RealLineCount >= maxLine)
		{
			switch (CutType)
			{
			case MaxLineCutType.NotAllow:
				// lines is read again on each pass because RemoveLine invalidates the cached
				// array.
				while (content.RealLineCount > maxLine)
				{
					TextLineInfo info = content.lines[0];
					content.RemoveLine(info);
				}
				return false;
			case MaxLineCutType.CutTop:
				while (content.RealLineCount > maxLine)
				{
					TextLineInfo info = content.lines[0];
					content.RemoveLine(info);
				}
				return true;
			case MaxLineCutType.CutBottom:
				while (content.RealLineCount > maxLine)
				{
					TextLineInfo info = content.lines[content.lines.Length - 1];
					content.RemoveLine(info);
				}
				return true;
			}
		}
		
		return true;
	}
	
	/// <summary>
	/// Places an already built block into rootContent, on its last line (back) or first line, or on
	/// a new line when there is none or newLine is set. AddLine ignores a line already in the list,
	/// so reusing the existing line only refreshes measurements.
	/// </summary>
	public static void Format(TextContentInfo subContent, TextRootInfo rootContent, bool back, bool newLine = false)
	{
		root = rootContent;
		TextLineInfo split = GetLine(rootContent, back);
		if (split == null || newLine)
		{
			split = CreateLine();
			split.root = rootContent;
		}
		if (split != null)
		{
			split.AddSymbol(subContent);
		}
		rootContent.AddLine(split, back);
	}
	
	/// <summary>
	/// Resets the static font size to the template label's before parsing. Only the BBCode path
	/// returns a value: the block from the document's last child, or null when that child made
	/// none.
	/// </summary>
	public static TextContentInfo Format(string str, TextRootInfo content, FormatType type, bool back = true)
	{
		root = content;
		fontSize = labelTemp.fontSize;
		switch (type)
		{
		case FormatType.BBCode:
			return FormatBBCode(str, content, back);
		case FormatType.None:
			FormatTextLine(str, content, back);
			break;
		case FormatType.XML:
			FormatXML(str, content);
			break;
		}
		return null;
	}
	
	/// <summary>
	/// Runs after formatting, and the static alignments overwrite the root's own. With pivot Center
	/// (offset 0.5, 0.5) and a 200 by 100 root, position becomes (-100, 50). That is the top-left
	/// corner, since lines are laid downward from position.y.
	/// </summary>
	public static void Layout(TextRootInfo content)
	{
		CheckMaxLine(content);
		content.hAlign = hAlign;
		content.vAlign = vAlign;
		Vector2 vector = NGUIMath.GetPivotOffset(pivot);
		Vector3 position = Vector3.zero;
		position.x -= Mathf.Lerp(0f, content.borderWidth, vector.x);
		position.y += Mathf.Lerp(content.borderHeight, 0f, vector.y);
		content.position = position;
		RepositionVariablePostion(content);
	}
	
	public static void FormatXML(string str, TextContentInfo content)
	{
		FormatTextLine("xml format coming soon...", content);
	}
	
	/// <summary>
	/// customData expands shorthand symbols before bbsharp parses the string; the document node
	/// itself goes through the default case of ParseBBCodeNode.
	/// </summary>
	public static TextContentInfo FormatBBCode(string str, TextContentInfo content, bool back)
	{
		if (customData != null)
		{
			str = customData.ReplaceSimpleSymbol(str);
		}
		
		BBCodeDocument doc = BBCodeDocument.Load(str);
		return ParseBBCodeNode(doc, content, back);
	}
	
	/// <summary>
	/// Vertical factor for symbol placement; Auto takes the static vAlign, and if that is Auto too
	/// the result is 0, as for Bottom.
	/// </summary>
	static float GetTextOffset(VerticalAlignment align)
	{
		if (align == VerticalAlignment.Auto)
		{
			align = vAlign;
		}
		if (align == VerticalAlignment.Top)
		{
			return 1f;
		}
		if (align == VerticalAlignment.Mid)
		{
			return 0.5f;
		}
		return 0f;
	}
	
	/// <summary>
	/// Horizontal factor used as a Lerp weight across a line's spare width; Auto takes the static
	/// hAlign.
	/// </summary>
	static float GetTextOffset(HorizontalAlignment align)
	{
		if (align == HorizontalAlignment.Auto)
		{
			align = hAlign;
		}
		if (align == HorizontalAlignment.Left)
		{
			return 0f;
		}
		if (align == HorizontalAlignment.Right)
		{
			return 1f;
		}
		if (align == HorizontalAlignment.Center)
		{
			return 0.5f;
		}
		return 0f;
	}
	
	/// <summary>
	/// Positions every line and symbol of content, starting at content.position (its top-left)
	/// minus the top padding, and recurses into nested blocks. Each line's y is its bottom edge,
	/// reached by subtracting its border height. x starts at the aligned offset and moves on by
	/// each symbol's border width plus the line's spaceX.
	/// </summary>
	static void RepositionVariablePostion(TextContentInfo content)
	{
		float horizalign = GetTextOffset(content.hAlign);
		float vertalign = GetTextOffset(content.vAlign);
		
		float offsetY = content.position.y;
		
		offsetY -= content.paddingTop;
		
		foreach (TextLineInfo line in content.lines)
		{
			// The factor shares out the spare width: a 200 wide content with a 120 wide line,
			// centered, gives offsetX = x + 40. Padding is added only for pure left or right
			// alignment.
			float offsetX = content.position.x
				+ Mathf.Lerp(0, content.width - line.width, horizalign);
			
			if (horizalign == 0f)
			{
				offsetX += content.paddingLeft;
			}
			else if (horizalign == 1f)
			{
				offsetX -= content.paddingRight;
			}
			
			offsetY -= line.borderHeight;
			TextBackgroundInfo prev = null;
			
			line.position = new Vector3(offsetX, offsetY);
			
			foreach (TextSymbolInfo sym in line.symbols)
			{
				sym.position = new Vector3(offsetX, offsetY, 0);
				// A symbol shorter than its line is lifted by the spare height times the vertical
				// factor, fully for Top and not at all for Bottom.
				sym.position.y += (line.borderHeight - sym.borderHeight) * vertalign;
				
				// A background has zero border size, so it takes no room; it is kept and pinned to
				// the block that FormatBBCodeContent adds right after it.
				if (sym is TextBackgroundInfo)
				{
					prev = (TextBackgroundInfo)sym;
				}
				if (sym is TextContentInfo)
				{
					TextContentInfo tc = (TextContentInfo)sym;
					// A block's position is its top edge, so its border height is added back
					// before the margins shift it right and down.
					sym.position.y += tc.borderHeight;
					//move content 
					tc.position.x += tc.marginLeft;
					tc.position.y -= tc.marginTop;
					if (prev != null)
					{
						// The background takes the block's shifted position and moves down by its
						// height to the block's bottom-left corner; prev is reset so it binds to
						// one block only.
						prev.position = tc.position;
						prev.position.y -= tc.height;
						prev = null;
					}
					RepositionVariablePostion(tc);				
				}
				
				offsetX += sym.borderWidth + line.spaceX;
			}
		}
	}
	
	/// <summary>
	/// Dispatches one node by tag name and returns the block made for c or p tags. The default case
	/// covers the document root and unknown tags: it formats each child and returns the last
	/// child's result, even when that is null. Results of t children are dropped.
	/// </summary>
	static TextContentInfo ParseBBCodeNode(BBCodeNode node, TextContentInfo content, bool back = true)
	{
		TextContentInfo ret = null;
		switch (node.TagName)
		{
		case Text_TagName:
			FormatTextLine(node, content, back);
			break;
		case Text_Attribute_TagName:
			foreach (BBCodeNode child in node.Children)
			{
				ParseBBCodeNode(child, content, back);
			}
			break;
		case Extern_TagName:
			FormatExternSymbol(node, content, back);
			break;
		case Paragraph_TagName:
			ret = FormatBBCodeContent(node, content, back, true);
			break;
		case Span_TagName:
			ret = FormatBBCodeContent(node, content, back);
			break;
		case Image_TagName:
			FormatSpriteLine(node, content, back);
			break;
		case Custom_TagName:
			FormatCustomLine(node, content, back);
			break;
		default:
			foreach (BBCodeNode child in node.Children)
			{
				ret = ParseBBCodeNode(child, content, back);
			}
			break;
		}
		return ret;
	}
	
	/// <summary>
	/// Reads margin and padding values split by '*'. One value sets all sides; two set left/right
	/// then top/bottom; three set left, top/bottom, right; four or more set left, top, right,
	/// bottom. padding:4*8 gives left and right 4, top and bottom 8. TryParse writes 0 on failure,
	/// so an unparsable part sets the side it targets to 0 rather than keeping the default.
	/// </summary>
	private static void ParseBBCodeLayout(Dictionary<string, NodeAttribute> attrs, 
	                                      ref int marginLeft, ref int marginRight, ref int marginTop, ref int marginBottom, 
	                                      ref int paddingLeft, ref int paddingRight, ref int paddingTop, ref int paddingBottom)
	{
		if (attrs.ContainsKey(Margin_Attribute))
		{
			string[] strs = attrs[Margin_Attribute].values;
			if (strs.Length == 1 && int.TryParse(strs[0], out marginLeft))
			{
				marginRight = marginLeft;
				marginBottom = marginLeft;
				marginTop = marginLeft;
			}
			
			if (strs.Length == 2)
			{
				if (int.TryParse(strs[0], out marginLeft))
				{
					marginRight = marginLeft;
				}
				
				if (marginLeft == 0)
				{
					int.TryParse(strs[0], out marginLeft);
				}
				
				if (int.TryParse(strs[1], out marginTop))
				{
					marginBottom = marginTop;
				}
			}
			
			if (strs.Length == 3)
			{
				int.TryParse(strs[0], out marginLeft);
				if (int.TryParse(strs[1], out marginTop))
				{
					marginBottom = marginTop;
				}
				int.TryParse(strs[2], out marginRight);
			}
			
			if (strs.Length > 3)
			{
				int.TryParse(strs[0], out marginLeft);
				int.TryParse(strs[1], out marginTop);
				int.TryParse(strs[2], out marginRight);
				int.TryParse(strs[3], out marginBottom);
			}
		}
		
		if (attrs.ContainsKey(Padding_Attribute))
		{
			string[] strs = attrs[Padding_Attribute].values;
			if (strs.Length == 1 && int.TryParse(strs[0], out paddingLeft))
			{
				paddingRight = paddingLeft;
				paddingBottom = paddingLeft;
				paddingTop = paddingLeft;
			}
			
			if (strs.Length == 2)
			{
				if (int.TryParse(strs[0], out paddingLeft))
				{
					paddingRight = paddingLeft;
				}
				if (int.TryParse(strs[1], out paddingTop))
				{
					paddingBottom = paddingTop;
				}
			}
			
			if (strs.Length == 3)
			{
				int.TryParse(strs[0], out paddingLeft);
				if (int.TryParse(strs[1], out paddingTop))
				{
					paddingBottom = paddingTop;
				}
				int.TryParse(strs[2], out paddingRight);
			}
			
			if (strs.Length > 3)
			{
				int.TryParse(strs[0], out paddingLeft);
				int.TryParse(strs[1], out paddingTop);
				int.TryParse(strs[2], out paddingRight);
				int.TryParse(strs[3], out paddingBottom);
			}
		}
	}
	
	/// <summary>
	/// Leaves type unchanged when there is no type attribute, so the caller's default holds: Simple
	/// for images, Sliced for backgrounds.
	/// </summary>
	private static void ParseSpriteAttribute(Dictionary<string, NodeAttribute> attrs,
	                                         ref UIBasicSprite.Type type)
	{
		if (attrs.ContainsKey(SpriteType_Attribute))
		{
			string str = attrs[SpriteType_Attribute].value;
			switch (str)
			{
			case SpriteType_Simple_Value:
				type = UIBasicSprite.Type.Simple;
				break;
			case SpriteType_Sliced_Value:
				type = UIBasicSprite.Type.Sliced;
				break;
			case SpriteType_Tiled_Value:
				type = UIBasicSprite.Type.Tiled;
				break;
			case SpriteType_Filled_Value:
				type = UIBasicSprite.Type.Filled;
				break;
			case SpriteType_Advanced_Value:
				type = UIBasicSprite.Type.Advanced;
				break;
			default:
				type = UIBasicSprite.Type.Simple;
				break;
			}
		}
	}
	
	/// <summary>
	/// size:32*16 gives 32 by 16 and size:24 gives 24 by 24. Negative values clamp to 0 and an
	/// unparsable part becomes 0; callers read 0 as "use the source size or the space available".
	/// </summary>
	private static void ParseBBCodeSize(Dictionary<string, NodeAttribute> attrs,
	                                    ref int width, ref int height)
	{
		if (attrs.ContainsKey(Size_Attribute))
		{
			string[] sizes = attrs[Size_Attribute].values;
			if (sizes.Length > 0)
			{
				if (sizes.Length >= 2)
				{
					if (int.TryParse(sizes[0], out width))
					{
						if (width <= 0)
						{
							width = 0;
						}
						if (height == 0)
						{
							height = width;
						}
					}
					if (int.TryParse(sizes[1], out height))
					{
						if (height <= 0)
						{
							height = 0;
						}
					}
				}
				else
				{
					if (int.TryParse(sizes[0], out width))
					{
						if (width <= 0)
						{
							width = 0;
						}
						height = width;
					}
				}
			}
		}	
	}
	
	private static Dictionary<string, NodeAttribute> ParseNodeAttribute(string attribute)
	{
		string key = null;
		return ParseNodeAttribute(attribute, ref key);
	}
	
	/// <summary>
	/// Splits the attribute string into entries by ',' and each entry by ':'. For
	/// "smile,size:24*24" the dictionary holds smile (value smile, values null) and size (values 24
	/// and 24), and firstKey becomes smile if it came in empty. img, custom and ex tags use that
	/// first key as the symbol name; null or empty input gives an empty dictionary.
	/// </summary>
	private static Dictionary<string, NodeAttribute> ParseNodeAttribute(string attribute, ref string firstKey)
	{
		Dictionary<string, NodeAttribute> dic = new Dictionary<string, NodeAttribute>();
		if (!string.IsNullOrEmpty(attribute))
		{
			string[] attributes = attribute.Split(AttributeSplit);
			foreach (string atttribute in attributes)
			{
				string[] keys = atttribute.Split(AttributeKeySplit);
				if (keys.Length >= 1)
				{
					NodeAttribute na = new NodeAttribute();
					na.key = keys[0];
					na.value = na.key;
					if (keys.Length >= 2)
					{
						na.value = keys[1];
						na.values = na.value.Split(AttributeValueSplit);
					}
					Util.TryAddValue(dic, na.key, na);
					
					if (string.IsNullOrEmpty(firstKey))
					{
						firstKey = na.key;
					}
				}
			}
		}
		return dic;
	}
	
	/// <summary>
	/// Reads the block's bg sprite name and its alignments; an unknown valign or halign value
	/// becomes Auto.
	/// </summary>
	private static void TextBBCodeContentAttribute(Dictionary<string, NodeAttribute> attrs,
	                                               ref string bg, ref HorizontalAlignment hAlign, ref VerticalAlignment vAlign)
	{
		if (attrs.ContainsKey(Bg_Attribute))
		{
			bg = attrs[Bg_Attribute].value;
		}
		
		if (attrs.ContainsKey(Valign_Attribute))
		{
			string str = attrs[Valign_Attribute].value;
			switch (str)
			{
			case Valign_Top_Value:
				vAlign = VerticalAlignment.Top;
				break;
			case Valign_Mid_Value:
				vAlign = VerticalAlignment.Mid;
				break;
			case Valign_Bottom_Value:
				vAlign = VerticalAlignment.Bottom;
				break;
			default:                
				vAlign = VerticalAlignment.Auto;
				break;
			}
		}
		if (attrs.ContainsKey(Halign_Attribute))
		{
			string str = attrs[Halign_Attribute].value;
			switch (str)
			{
			case Halign_Left_Value:
				hAlign = HorizontalAlignment.Left;
				break;
			case Halign_Center_Value:
				hAlign = HorizontalAlignment.Center;
				break;
			case Halign_Right_Value:
				hAlign = HorizontalAlignment.Right;
				break;            
			default:
				hAlign = HorizontalAlignment.Auto;
				break;
			}
		}
	}
	
	/// <summary>
	/// Keeps a url already set, so among nested t nodes, which are visited nearest first, the
	/// innermost url wins.
	/// </summary>
	private static void ParseBBCodeURL(Dictionary<string, NodeAttribute> attrs,
	                                   ref string url)
	{
		if (attrs.ContainsKey(Url_Attribute))
		{
			if (string.IsNullOrEmpty(url))
			{
				url = attrs[Url_Attribute].value;
			}
		}
	}
	
	/// <summary>
	/// Merges one t node's label attributes into the caller's values. Url, color and font size are
	/// taken only while still unset, so the nearest ancestor wins, while the style flags build up
	/// from every ancestor. A failed fsize parse leaves 0, so a farther ancestor can still supply
	/// it.
	/// </summary>
	private static void ParseLabelBBCodeAttribute(Dictionary<string, NodeAttribute> attrs,
	                                              ref string url, ref string color,
	                                              ref bool b, ref bool u, ref bool s, ref bool sup, ref bool sub, ref bool i, 
	                                              ref int fontSize)
	{
		ParseBBCodeURL(attrs, ref url);
		if (attrs.ContainsKey(Color_Attribute))
		{
			if (color == null)
			{
				color = attrs[Color_Attribute].value;
			}
		}
		if (attrs.ContainsKey(B_Attribute))
		{
			if (!b)
			{
				b = true;
			}
		}
		if (attrs.ContainsKey(U_Attribute))
		{
			if (!u)
			{
				u = true;
			}
		}
		if (attrs.ContainsKey(S_Attribute))
		{
			if (!s)
			{
				s = true;
			}
		}
		if (attrs.ContainsKey(Sub_Attribute))
		{
			if (!sub)
			{
				sub = true;
			}
		}
		if (attrs.ContainsKey(Sup_Attribute))
		{
			if (!sup)
			{
				sup = true;
			}
		}
		if (attrs.ContainsKey(I_Attribute))
		{
			if (!i)
			{
				i = true;
			}
		}
		if (attrs.ContainsKey(FontSize_Attribute))
		{
			if (fontSize == 0)
			{
				int.TryParse(attrs[FontSize_Attribute].value, out fontSize);
			}
		}
	}
	
	/// <summary>
	/// Font size of the text run being formatted; the string overload of FormatTextLine passes it
	/// to NGUIText.
	/// </summary>
	public static int fontSize = 0;
	/// <summary>
	/// When non-zero, an img with no size attribute gets height = label font size times this, with
	/// the sprite's aspect ratio kept.
	/// </summary>
	public static float spriteSizeScale = 0f;
	/// <summary>
	/// Height factor applied to a custom symbol's source size when no size attribute is given.
	/// </summary>
	public static float customSizeScale = 1f;
	
	public static HorizontalAlignment hAlign = HorizontalAlignment.Left;
	
	public static VerticalAlignment vAlign = VerticalAlignment.Bottom;
	
	/// <summary>
	/// Limit on real lines applied by Layout; 0 or less means no limit.
	/// </summary>
	public static int maxLine = 0;
	
	public static MaxLineCutType CutType = MaxLineCutType.NotAllow;
	
	/// <summary>
	/// Returns the last line when back is true, otherwise the first; null when content has no
	/// lines.
	/// </summary>
	private static TextLineInfo GetLine(TextContentInfo contentInfo, bool back)
	{
		TextLineInfo info = null;
		int index = back ? contentInfo.LineCount - 1 : 0;
		info = contentInfo.GetLine(index);
		return info;
	}
	
	/// <summary>
	/// New lines take their spacing from the template label and the root set by the last Format
	/// call; AddLine later swaps that root for the owning content's.
	/// </summary>
	private static TextLineInfo CreateLine()
	{
		return new TextLineInfo()
		{
			spaceX = labelTemp.spacingX,
			spaceY = labelTemp.spacingY,
			root = root,
		};
	}
	
	/// <summary>
	/// Copies the template label's settings into NGUIText's static state before measuring, and also
	/// sets the label's local scale to zero.
	/// </summary>
	private static void UpdateNGUIText(bool all = true)
	{
		labelTemp.UpdateNGUIText();
		labelTemp.transform.localScale = Vector3.zero;
	}
	//===========================================
	// Format Module . begin
	//===========================================
	private static void FormatCustomLine(BBCodeNode node, TextContentInfo contentInfo, bool back = true, bool newLine = false)
	{
		// Places one custom symbol named by the first attribute key. With no size attribute, a 40
		// by 20 source and customSizeScale 1.5, height becomes 30 and width 60, keeping the aspect
		// ratio. A given size falls back to the source size only for a side left at 0.
		if (customData != null)
		{
			string key = null;
			Dictionary<string, NodeAttribute> attrs = ParseNodeAttribute(node.Attribute, ref key);
			if (string.IsNullOrEmpty(key))
			{
				return;
			}
			
			string info = key;
    
			Vector2 size = customData.GetSize(info);
    
			int width = 0; 
			int height = 0;
			string url = null;
    
			ParseBBCodeSize(attrs, ref width, ref height);
			ParseBBCodeURL(attrs, ref url);
    
			TextLineInfo split = GetLine(contentInfo, back);
			if (split == null || newLine)
			{
				split = CreateLine();
			}
			if (split == null)
			{
				return;
			}
    
			int tempWidth = width;
			int tempHeight = height;
    
			int sourceWidth = Mathf.RoundToInt(size.x); 
			int sourceHeight = Mathf.RoundToInt(size.y);
    
			if (tempWidth == 0)
			{
				tempWidth = sourceWidth;
			}
			if (tempHeight == 0)
			{
				tempHeight = sourceHeight;
			}
    
			float factor = (float)sourceWidth / (float)sourceHeight;
    
			if (width == 0 && height == 0)
			{
				tempHeight = Mathf.RoundToInt(sourceHeight * customSizeScale);
				tempWidth = Mathf.RoundToInt(tempHeight * factor);
			}
    
			// A symbol too wide for the block is clamped to the block's content width less one
			// spacing step.
			if (tempWidth >= contentInfo.MaxContentWidth)
			{
				tempWidth = contentInfo.MaxContentWidth - labelTemp.spacingX;
			}
    
			// The symbol is dropped when the block has no height left for it.
			if (contentInfo.MaxContentHeight < contentInfo.contentHeight + tempHeight + labelTemp.spacingY)
			{
				return;
			}
    
			// Checks whether the symbol fits on the current line: a 60 px symbol on a 250 px line
			// in a 300 px block gives 250 + 60 + spacing > 300, so it does not. The retry sets
			// back to true and newLine to the caller's back, so with back true it lands on a fresh
			// line at the end.
			if (split.width + tempWidth + labelTemp.spacingX > contentInfo.MaxContentWidth)
			{
				FormatCustomLine(node, contentInfo, true, back);
			}
			else
			{
				CustomSymbolInfo sprite = new CustomSymbolInfo();
				sprite.info = info;
				sprite.width = tempWidth;
				sprite.height = tempHeight;
        
				split.AddSymbol(sprite);
				contentInfo.AddLine(split, back);
			}
		}
	}
	
	/// <summary>
	/// Returns the first provider that reports having key; null entries are skipped, and null comes
	/// back when none matches.
	/// </summary>
	private static BaseTextRichSymbolData FindExternSymbol(string key)
	{
		if (externSymbolDatas == null)
		{
			return null;
		}
		foreach (BaseTextRichSymbolData data in externSymbolDatas)
		{
			if (data != null && data.HasSymbol(key))
			{
				return data;
			}
		}
		return null;
	}
	
	/// <summary>
	/// Places one extern symbol named by the first attribute key, sized by its provider unless a
	/// size attribute overrides a side, with no scaling. It follows the same clamp, height and wrap
	/// rules as FormatCustomLine and keeps the url on the symbol.
	/// </summary>
	private static void FormatExternSymbol(BBCodeNode node, TextContentInfo contentInfo, bool back = true, bool newLine = false)
	{
		string key = null;
		Dictionary<string, NodeAttribute> attrs = ParseNodeAttribute(node.Attribute, ref key);
		if (string.IsNullOrEmpty(key))
		{
			return;
		}
		
		if (externSymbolDatas == null)
		{
			return;
		}
		
		BaseTextRichSymbolData symbol = FindExternSymbol(key);
		if (symbol == null)
		{
			return;
		}
		
		Vector2 size = symbol.GetSize(key);
		
		TextLineInfo split = GetLine(contentInfo, back);
		if (split == null || newLine)
		{
			split = CreateLine();
		}
		if (split == null)
		{
			return;
		}

		string url = null;		
    
		ParseBBCodeURL(attrs, ref url);
		
		int width = 0; 
		int height = 0;
		
		ParseBBCodeSize(attrs, ref width, ref height);
		
		if (width == 0)
		{
			width = Mathf.RoundToInt(size.x);
		}
		if (height == 0)
		{
			height = Mathf.RoundToInt(size.y);
		}
		if (width >= contentInfo.MaxContentWidth)
		{
			width = contentInfo.MaxContentWidth - labelTemp.spacingX;
		}
		if (contentInfo.MaxContentHeight < contentInfo.contentHeight + height + labelTemp.spacingY)
		{
			return;
		}
		
		if (split.width + width + labelTemp.spacingX > contentInfo.MaxContentWidth)
		{
			FormatExternSymbol(node, contentInfo, true, back);
		}
		else
		{
			ExternSymbolInfo texture = new ExternSymbolInfo();
			texture.symbolData = symbol;
			texture.info = key;
			texture.width = width;
			texture.url = url;
			texture.height = height;
			
			split.AddSymbol(texture);
			contentInfo.AddLine(split, back);
		}
	}
	
	/// <summary>
	/// Places an img symbol named by the first attribute key. A name found in atlas becomes a
	/// SpriteSymbolInfo sized from the sprite unless a size is given; with spriteSizeScale 1.2,
	/// font size 20 and a 64 by 32 sprite, height is 24 and width 48. Other names become a
	/// TextureSymbolInfo with only the given size, 0 when none. A tag with no attribute is ignored.
	/// </summary>
	private static void FormatSpriteLine(BBCodeNode node, TextContentInfo contentInfo, bool back = true, bool newLine = false)
	{
		int width = 0; 
		int height = 0;
		string url = null;
		UIBasicSprite.Type spritetype = UIBasicSprite.Type.Simple;
    
		string info = null;
		Dictionary<string, NodeAttribute> attrs = ParseNodeAttribute(node.Attribute, ref info);
		if (attrs.Count <= 0)
		{
			return;
		}
    
		TextLineInfo split = GetLine(contentInfo, back);
		if (split == null || newLine)
		{
			split = CreateLine();
		}
		if (split == null)
		{
			return;
		}
		
		ParseBBCodeSize(attrs, ref width, ref height);
		ParseBBCodeURL(attrs, ref url);
		
		ParseSpriteAttribute(attrs, ref spritetype);
    
		string spriteName = info;
		bool isSprite = false;
    
		int tempWidth = width;
		int tempHeight = height;
		
		if (atlas != null)
		{
			UISpriteData sprite = atlas.GetSprite(spriteName);
			if (sprite != null)
			{
				isSprite = true;
				float factor = (float)sprite.width / (float)sprite.height;
        
				if (tempWidth == 0)
				{
					tempWidth = sprite.width;
				}
				if (tempHeight == 0)
				{
					tempHeight = sprite.height;
				}
        
				if (spriteSizeScale != 0 && width == 0 && height == 0)
				{
					tempHeight = Mathf.RoundToInt(labelTemp.fontSize * spriteSizeScale);
					tempWidth = Mathf.RoundToInt(tempHeight * factor);
				}   
			}
		}
		
		if (tempWidth >= contentInfo.MaxContentWidth)
		{
			tempWidth = contentInfo.MaxContentWidth - labelTemp.spacingX;
		}
		
		if (contentInfo.MaxContentHeight < contentInfo.contentHeight + tempHeight + labelTemp.spacingY)
		{
			return;
		}

		if (split.width + tempWidth + labelTemp.spacingX > contentInfo.MaxContentWidth)
		{
			FormatSpriteLine(node, contentInfo, true, back);
		}
		else
		{
			SpriteSymbolInfo sprite = isSprite ? new SpriteSymbolInfo() : new TextureSymbolInfo();
			sprite.info = spriteName;
			sprite.spriteType = spritetype;
			sprite.width = tempWidth;
			sprite.height = tempHeight;
			
			split.AddSymbol(sprite);
			contentInfo.AddLine(split, back);
		}
	}
	
	/// <summary>
	/// Builds a nested block for a c or p tag (p passes newLine true), formats its children into
	/// it, and adds it, after an optional background symbol, to the current or a new line. A size
	/// attribute fixes the block's width and height. Returns the block, or null when it is dropped
	/// for height.
	/// </summary>
	private static TextContentInfo FormatBBCodeContent(BBCodeNode node, TextContentInfo contentInfo, bool back = true, bool newLine = false)
	{
		TextLineInfo split = GetLine(contentInfo, back);
		if (split == null || newLine)
		{
			split = CreateLine();
		}
		if (split == null)
		{
			return null;
		}
		
		int width = 0; 
		int height = 0;
		
		Dictionary<string, NodeAttribute> attrs = ParseNodeAttribute(node.Attribute);
		
		ParseBBCodeSize(attrs, ref width, ref height);
		
		int limitWidth = width;
		int limitHeight = width;
		
		// With no width given, the limit is the space left on the line: 300 available and a line
		// already 280 wide leaves 20.
		if (limitWidth == 0)
		{
			limitWidth = contentInfo.MaxContentWidth - split.borderWidth;
		}
		else if (limitWidth > contentInfo.MaxContentWidth)
		{
			limitWidth = contentInfo.MaxContentWidth;
		}
		if (limitHeight == 0)
		{
			limitHeight = contentInfo.MaxContentHeight - split.borderHeight;
		}
		else if (limitHeight > contentInfo.MaxContentHeight)
		{
			limitHeight = contentInfo.MaxContentHeight;
		}
		
		int marginLeft = defaultMarginLeft;
		int marginRight = defaultMarginRight;
		int marginTop = defaultMarginTop;
		int marginBottom = defaultMarginBottom;
		
		int paddingLeft = defaultPaddingLeft;
		int paddingRight = defaultPaddingRight;
		int paddingTop = defaultPaddingTop;
		int paddingBottom = defaultPaddingBottom;
		
		ParseBBCodeLayout(attrs, ref marginLeft, ref marginRight, ref marginTop, ref marginBottom, 
		                  ref paddingLeft, ref paddingRight, ref paddingTop, ref paddingBottom);
		
		int limitContentWidth = limitWidth - marginRight - marginLeft;
		int limitContentHeight = limitHeight - marginTop - marginBottom;
		
		// A block too narrow for even one character moves to a new line, where the full width is
		// available. A new empty line has border width 0, so this retries at most once.
		if (limitContentWidth <= labelTemp.fontSize && split.borderWidth > 0)
		{
			return FormatBBCodeContent(node, contentInfo, back, true);
		}
		
		if (contentInfo.MaxContentHeight < limitHeight)
		{
			return null;
		}
		
		TextContentInfo tc = new TextContentInfo();
		tc.marginLeft = marginLeft;
		tc.marginRight = marginRight;
		tc.marginTop = marginTop;
		tc.marginBottom = marginBottom;
		tc.paddingLeft = paddingLeft;
		tc.paddingRight = paddingRight;
		tc.paddingTop = paddingTop;
		tc.paddingBottom = paddingBottom;
		// Children see the limits less the margins as their MaxWidth and MaxHeight; fixedWidth and
		// fixedHeight, when non-zero, replace the measured size.
		tc.MaxWidth = limitContentWidth;
		tc.MaxHeight = limitContentHeight;
		tc.fixedWidth = width;
		tc.fixedHeight = height;
		
		foreach (BBCodeNode sn in node.Children)
		{
			// Children always append to the block, since back keeps its default of true.
			ParseBBCodeNode(sn, tc);
		}
		
		string bg = null;
		HorizontalAlignment hAlign = HorizontalAlignment.Auto;
		VerticalAlignment vAlign = VerticalAlignment.Auto;
		
		TextBBCodeContentAttribute(attrs, ref bg, ref hAlign, ref vAlign);
		
		tc.hAlign = hAlign;
		tc.vAlign = vAlign;
		// The background is sized from the block after its children are formatted. Its border size
		// is 0, so adding it does not widen the line. It is added before the block so
		// RepositionVariablePostion can pin it to that block, and a bare f entry, as in
		// bg:panel,f, draws it in front.
		if (bg != null)
		{
			UIBasicSprite.Type spritetype = UIBasicSprite.Type.Sliced;
			ParseSpriteAttribute(attrs, ref spritetype);
			
			string url = null;
			ParseBBCodeURL(attrs, ref url);
			
			TextBackgroundInfo background = new TextBackgroundInfo();
			background.info = bg;
			split.AddSymbol(background);
			background.spriteType = spritetype;
			background.width = tc.width;
			background.height = tc.height;
			background.position = tc.position;
			background.url = url;
			if (attrs.ContainsKey(Bg_Foreground_Value))
			{
				background.foreground = true;
			}	
		}
		
		split.AddSymbol(tc);
		contentInfo.AddLine(split, back);
		
		return tc;
	}
	
	/// <summary>
	/// Collects ancestors with the given tag, nearest first: for a span inside [t=b] inside
	/// [t=color:red], the list is the b node, then the color node.
	/// </summary>
	private static List<BBCodeNode> GetParentNode(BBCodeNode node, string tagName)
	{
		List<BBCodeNode> nodes = new List<BBCodeNode>();
		if (node.Parent == null)
		{
			return nodes;
		}
		if (node.Parent.TagName == tagName)
		{
			nodes.Add(node.Parent);
		}
		nodes.AddRange(GetParentNode(node.Parent, tagName));
		return nodes;
	}
	
	/// <summary>
	/// Formats a span, whose text is its first child's string, or its own when it has no children.
	/// Label attributes from enclosing t tags are merged and the static fontSize is set for
	/// measuring. Every label symbol made by wrapping then gets the same style before UpdateLabel
	/// builds its markup.
	/// </summary>
	private static void FormatTextLine(BBCodeNode node, TextContentInfo contentInfo, bool back = true, bool newLine = false, int index = 0)
	{
		string text = string.Empty;
		if (node.Children.Length > 0)
		{
			text = node.Children[0].ToString();
		}
		else
		{
			text = node.ToString();
		}
		
		bool b = false;
		bool i = false;
		
		bool u = false;
		bool s = false;
		
		bool sup = false;
		bool sub = false;
		
		string url = null;
		string color = null;
		
		int fontSize = 0;
		
		List<BBCodeNode> parentNodes = GetParentNode(node, Text_Attribute_TagName);
		foreach (BBCodeNode pNode in parentNodes)
		{
			Dictionary<string, NodeAttribute> attrs = ParseNodeAttribute(pNode.Attribute);
			ParseLabelBBCodeAttribute(attrs, ref url, ref color, ref b, ref u, ref s, ref sup, ref sub, ref i, ref fontSize);
		}
		
		if (fontSize == 0)
		{
			fontSize = labelTemp.fontSize;
		}
		
		// The string overload measures with this static rather than a parameter, so it must be set
		// before the call.
		RichTextFormat.fontSize = fontSize;
		
		List<LabelSymbolInfo> symbols = FormatTextLine(text, contentInfo, back, newLine, index);
		foreach (LabelSymbolInfo symbol in symbols)
		{
			symbol.url = url;
			symbol.color = color;
			symbol.b = b;
			symbol.u = u;
			symbol.s = s;
			symbol.sup = sup;
			symbol.sub = sub;
			symbol.i = i;
			symbol.fontSize = fontSize;
			
			symbol.UpdateLabel();
		}
	}
	
	/// <summary>
	/// Splits str at line breaks and wraps it to the space left on the current line, returning
	/// every label symbol it adds. Each piece is fitted to a single line of height fontSize +
	/// spacingY. The part that fits joins the current line and the rest recurses onto a new line;
	/// startIndex records the piece's offset within the string of the enclosing call.
	/// </summary>
	private static List<LabelSymbolInfo> FormatTextLine(string str, TextContentInfo contentInfo, bool back = true, bool newLine = false, int index = 0)
	{
		List<LabelSymbolInfo> symbols = new List<LabelSymbolInfo>();
		
		LabelSymbolInfo symbol = new LabelSymbolInfo();
		symbol.startIndex = index;
		
		TextLineInfo split = GetLine(contentInfo, back);
		if (split == null || newLine)
		{
			split = CreateLine();
		}
		if (split == null)
		{
			return symbols;
		}
		
		if (!string.IsNullOrEmpty(str))
		{
			int newLineIndex = str.IndexOf('\n');
			// For "ab", a line break, then "cd", "ab" stays on the current line and "cd" goes to a
			// new line with index 3; a leading break only moves the rest to a new line.
			if (newLineIndex == 0)
			{
				symbols.AddRange(FormatTextLine(str.Substring(newLineIndex + 1, str.Length - newLineIndex - 1), contentInfo, back, true, 0));
			}
			else if (newLineIndex > 0)
			{
				symbols.AddRange(FormatTextLine(str.Substring(0, newLineIndex), contentInfo, back, false, 0));
				symbols.AddRange(FormatTextLine(str.Substring(newLineIndex + 1, str.Length - newLineIndex - 1), contentInfo, back, true, newLineIndex + 1));
			}
			else
			{
				UpdateNGUIText(true);
				NGUIText.fontSize = fontSize;
				// Limits wrapping to the width left on the line and to one line of height.
				NGUIText.regionWidth = contentInfo.MaxContentWidth - split.width;
				NGUIText.regionHeight = fontSize + labelTemp.spacingY;
				
				if (contentInfo.MaxContentHeight < NGUIText.regionHeight)
				{
					return symbols;
				}
				
				NGUIText.Update(false);
				
				string drawStr = string.Empty;
				// drawStr is treated as the prefix of str that fits; result is true when the whole
				// piece fit.
				bool result = NGUIText.WrapText(str, out drawStr, false);
				
				if (!string.IsNullOrEmpty(drawStr))
				{
					NGUIText.dynamicFont = labelTemp.trueTypeFont;
					
					Vector2 size = NGUIText.CalculatePrintedSize(drawStr);
					symbol.width = Mathf.RoundToInt(size.x);
					symbol.height = Mathf.RoundToInt(size.y);
					symbol.spaceX = labelTemp.spacingX;
					symbol.spaceY = labelTemp.spacingY;
					symbol.fontSize = fontSize;
					symbol.info = drawStr;
					
					if (result)
					{
						if (str != string.Empty)
						{
							split.AddSymbol(symbol);
							contentInfo.AddLine(split, back);
							
							symbols.Add(symbol);
						}
					}
					else
					{
						split.AddSymbol(symbol);
						contentInfo.AddLine(split, back);
						
						symbols.Add(symbol);
						
						// The rest continues on a new line.
						symbols.AddRange(FormatTextLine(str.Substring(drawStr.Length, str.Length - drawStr.Length), contentInfo, back, true, drawStr.Length));
						
					}
				}
				else
				{
					// Nothing fits in what the line has left, so the whole piece is tried again on
					// a new line.
					symbols.AddRange(FormatTextLine(str.Substring(drawStr.Length, str.Length - drawStr.Length), contentInfo, back, true, drawStr.Length));
				}
			}
		}
		else
		{
			// An empty piece, such as what follows a trailing line break, still adds its line,
			// which holds no symbols.
			contentInfo.AddLine(split, back);
		}
		
		return symbols;
	}
	
	/// <summary>
	/// Image symbol for an img name the atlas lacks.
	/// </summary>
	public class TextureSymbolInfo : SpriteSymbolInfo
	{
		public TextureSymbolInfo()
			: base()
		{
			symbolType = SymbolType.Texture;
		}
	}
	
	public class CustomSymbolInfo : TextSymbolInfo
	{
		public CustomSymbolInfo()
			: base()
		{
			symbolType = SymbolType.Custom;
		}
	}
	
	public class SpriteSymbolInfo : TextSymbolInfo
	{
		public UIBasicSprite.Type spriteType;
		
		public SpriteSymbolInfo()
			: base()
		{
			symbolType = SymbolType.Sprite;
		}
	}
	
	/// <summary>
	/// A measured run of text. Its info getter wraps the text in NGUI markup for the style flags
	/// and skips the base getter's lazy ParseInfo, so UpdateLabel must run after the flags change;
	/// until then only the plain text comes back. Shown sizes include the spacing the run was
	/// measured with.
	/// </summary>
	public class LabelSymbolInfo : TextSymbolInfo
	{
		public int spaceX = 0;
		public int spaceY = 0;
		private string startNgui = null;
		private string endNgui = null;
		public string color = null;
		public bool b = false;
		public bool i = false;
		public bool u = false;
		public bool s = false;
		public bool sup = false;
		public bool sub = false;
		public int fontSize = 0;
		
		public override string info
		{
			get
			{
				return startNgui + mInfo + endNgui;
			}
			set
			{
				base.info = value;
			}
		}
		
		/// <summary>
		/// Get the height of showed texture
		/// </summary>
		/// <value>The height.</value>
		public override int showHeight
		{
			get
			{
				return base.showHeight + spaceY;
			}
		}
		
		/// <summary>
		/// Get the width of showned texture
		/// </summary>
		/// <value>The width.</value>
		public override int showWidth
		{
			get
			{
				return base.showWidth + spaceX;
			}
		}
		
		public void UpdateLabel()
		{
			ParseInfo();
		}
		
		/// <summary>
		/// Each opening tag is put in front and each closing tag behind, so tags nest in order: b
		/// with i gives [i][b]text[/b][/i].
		/// </summary>
		protected override void ParseInfo()
		{
			startNgui = string.Empty;
			endNgui = string.Empty;
			if (b)
			{
				startNgui = "[b]" + startNgui;
				endNgui += "[/b]";
			}
			if (i)
			{
				startNgui = "[i]" + startNgui;
				endNgui += "[/i]";
			}
			if (u)
			{
				startNgui = "[u]" + startNgui;
				endNgui += "[/u]";
			}
			if (s)
			{
				startNgui = "[s]" + startNgui;
				endNgui += "[/s]";
			}
			if (sup)
			{
				startNgui = "[sup]" + startNgui;
				endNgui += "[/sup]";
			}
			if (sub)
			{
				startNgui = "[sub]" + startNgui;
				endNgui += "[/sub]";
			}
		}
	}
	
	/// <summary>
	/// Symbol from an extern provider; symbolData is the provider that matched its key.
	/// </summary>
	public class ExternSymbolInfo : TextSymbolInfo
	{
		public BaseTextRichSymbolData symbolData;
		
		public ExternSymbolInfo() : base()
		{
			symbolType = SymbolType.Extern;
		}
	}
	
	/// <summary>
	/// Box model shared by all symbols: width and height give the box, content size takes away
	/// padding and border size adds margins. With width 100, paddings 5 and 5 and margins 2 and 3,
	/// content width is 90 and border width 105. Only setting width or height recomputes these, so
	/// margins and paddings go in before the size.
	/// </summary>
	public class TextSymbolInfo
	{
		public int MaxHeight = 0;
		public int MaxWidth = 0;
		
		public int marginLeft = 0;
		public int marginRight = 0;
		public int marginTop = 0;
		public int marginBottom = 0;
		
		public int paddingLeft = 0;
		public int paddingRight = 0;
		public int paddingTop = 0;
		public int paddingBottom = 0;
		public string url = null;
		
		protected int mWidth = 0;
		protected int mHeight = 0;
		
		protected int mContentWidth = 0;
		protected int mContentHeight = 0;
		
		protected int mBorderWidth = 0;
		protected int mBorderHeight = 0;
		
		protected string mInfo;
		protected SymbolType symbolType;
		
		public int startIndex = 0;
		
		public Vector3 position = Vector3.zero;
		
		private TextRootInfo mRoot;
		
		/// <summary>
		/// True once the symbol's root is cleared, as Clear does for each symbol of a cleared line.
		/// </summary>
		public bool BeRemoved
		{
			get
			{
				return mRoot == null;
			}
		}
		
		public virtual TextRootInfo root
		{
			get
			{
				return mRoot;
			}
			set
			{
				mRoot = value;
			}
		}
		
		public SymbolType type
		{
			get
			{
				return symbolType;
			}
		}
		
		public GameObject go;
		
		/// <summary>
		/// Draw order hint: 1 for plain symbols, 0 for a background and 2 for a foreground one.
		/// </summary>
		public virtual int showDepth
		{
			get
			{
				return 1;
			}
		}
		
		public virtual int borderWidth
		{
			get
			{
				return mBorderWidth;
			}
		}
		
		public virtual int borderHeight
		{
			get
			{
				return mBorderHeight;
			}
		}
		
		public virtual int contentWidth
		{
			get
			{
				return mContentWidth;
			}
		}
		
		public virtual int contentHeight
		{
			get
			{
				return mContentHeight;
			}
		}
		
		public virtual int showWidth
		{
			get
			{
				return mWidth;
			}
		}
		
		public virtual void Clear()
		{
			root = null;
		}
		
		/// <summary>
		/// Get the height of showed texture
		/// </summary>
		/// <value>The height.</value>
		public virtual int showHeight
		{
			get
			{
				return mHeight;
			}
		}
		
		public virtual int width
		{
			get
			{
				return mWidth;
			}
			set
			{
				mWidth = value;
				CalculateSize();
			}
		}
		
		public virtual int height
		{
			get
			{
				return mHeight;
			}
			set
			{
				mHeight = value;
				CalculateSize();
			}
		}
		
		/// <summary>
		/// info is parsed lazily: setting it marks it changed, and the next read runs ParseInfo
		/// once.
		/// </summary>
		protected bool infoChanged = true;
		public virtual string info
		{
			get
			{
				if (infoChanged)
				{
					infoChanged = false;
					ParseInfo();
				}
				return mInfo;
			}
			set
			{
				mInfo = value;
				infoChanged = true;
			}
		}
		
		protected virtual void CalculateSize()
		{
			mContentWidth = mWidth - paddingLeft - paddingRight;
			mContentHeight = mHeight - paddingTop - paddingBottom;
			
			mBorderWidth = mWidth + marginLeft + marginRight;
			mBorderHeight = mHeight + marginTop + marginBottom;
		}
		
		protected virtual void ParseInfo()
		{
			
		}
	}
	
	/// <summary>
	/// Top of the tree and its own root, so every line and symbol added beneath it points here.
	/// </summary>
	public class TextRootInfo : TextContentInfo
	{
		public Overflow overFlow = Overflow.ResizeFreely;
		
		public TextRootInfo()
			: base()
		{
			symbolType = SymbolType.Content;
			root = this;
		}
		protected override void CalculateLineInfo()
		{
			base.CalculateLineInfo();
			if (overFlow == Overflow.ResizeHeight)
			{
				mWidth = MaxWidth;   
			}
		}

		/// <summary>
		/// Clears each line, which detaches its symbols, then empties the list and recomputes so
		/// the root's size falls back to its padding or fixed size.
		/// </summary>
		public override void Clear()
		{
			foreach (TextLineInfo line in mLines)
			{
				line.Clear();
			}
			mLines.Clear();
			cached = false;
			CalculateLineInfo();
		}
	}
	
	/// <summary>
	/// Background or foreground sprite for a block. Its layout size and border read 0, so it takes
	/// no room in a line, while showWidth and showHeight return the stored size for drawing.
	/// </summary>
	public class TextBackgroundInfo : SpriteSymbolInfo
	{
		public bool foreground = false;
		
		public TextBackgroundInfo()
			: base()
		{
			symbolType = SymbolType.Sprite;
		}
		
		public override int showDepth
		{
			get
			{
				if (foreground)
				{
					return 2;
				}
				return 0;
			}
		}
		
		public override int showWidth
		{
			get
			{
				return mWidth;
			}
		}
		
		public override int showHeight
		{
			get
			{
				return mHeight;
			}
		}
		
		public override int width
		{
			get
			{
				return 0;
			}
			set
			{
				base.width = value;
			}
		}
		
		public override int height
		{
			get
			{
				return 0;
			}
			set
			{
				base.height = value;
			}
		}
		
		public override int borderHeight
		{
			get
			{
				return 0;
			}
		}
		
		public override int borderWidth
		{
			get
			{
				return 0;
			}
		}
		
	}
	
	/// <summary>
	/// A block made of lines. Its sizes and real line count are recomputed lazily: each add or
	/// remove sets LineCountChanged, and the next size getter runs CalculateLineInfo.
	/// </summary>
	public class TextContentInfo : TextSymbolInfo
	{
		public int fixedWidth = 0;
		public int fixedHeight = 0;
		public HorizontalAlignment hAlign = HorizontalAlignment.Auto;
		public VerticalAlignment vAlign = VerticalAlignment.Auto;
		public FloatType floatType = FloatType.Right;
		
		private int mRealLineCount = 0;
		
		protected List<TextLineInfo> mLines = new List<TextLineInfo>();
		
		private bool LineCountChanged = true;
		
		private TextLineInfo[] caches;
		
		protected bool cached = false;
		
		/// <summary>
		/// Shared scratch list for RemoveSymbol, which must walk a copy because RemoveLine changes
		/// mLines.
		/// </summary>
		private static List<TextLineInfo> tempList = new List<TextLineInfo>();
		
		public override TextRootInfo root
		{
			get
			{
				return base.root;
			}
			set
			{
				base.root = value;
				foreach (TextLineInfo line in mLines)
				{
					line.root = root;
				}
			}
		}
		
		/// <summary>
		/// Width children may use: the fixed width if set, else MaxWidth, minus horizontal padding;
		/// MaxWidth 300 with padding 10 on each side gives 280.
		/// </summary>
		public int MaxContentWidth
		{
			get
			{
				if (fixedWidth != 0)
				{
					return (fixedWidth - paddingRight - paddingLeft);
				}
				return (MaxWidth - paddingRight - paddingLeft);
			}
		}
		
		public int MaxContentHeight
		{
			get
			{
				if (fixedHeight != 0)
				{
					return (fixedHeight - paddingTop - paddingBottom);
				}
				return (MaxHeight - paddingTop - paddingBottom);
			}
		}
		
		public override int contentWidth
		{
			get
			{
				if (LineCountChanged)
				{
					CalculateLineInfo();
					LineCountChanged = false;
				}
				return mContentWidth;
			}
		}
		
		public override int borderHeight
		{
			get
			{
				if (LineCountChanged)
				{
					CalculateLineInfo();
					LineCountChanged = false;
				}
				return mBorderHeight;
			}
		}
		
		public override int contentHeight
		{
			get
			{
				if (LineCountChanged)
				{
					CalculateLineInfo();
					LineCountChanged = false;
				}
				return mContentHeight;
			}
		}
		
		public override int borderWidth
		{
			get
			{
				if (LineCountChanged)
				{
					CalculateLineInfo();
					LineCountChanged = false;
				}
				return mBorderWidth;
			}
		}
		
		public override int width
		{
			get
			{
				if (LineCountChanged)
				{
					CalculateLineInfo();
					LineCountChanged = false;
				}
				return mWidth;
			}
			set
			{
				base.width = value;
			}
		}
		
		public override int height
		{
			get
			{
				if (LineCountChanged)
				{
					CalculateLineInfo();
					LineCountChanged = false;
				}
				return mHeight;
			}
			set
			{
				base.height = value;
			}
		}
		
		public int RealLineCount
		{
			get
			{
				if (LineCountChanged)
				{
					CalculateLineInfo();
					LineCountChanged = false;
				}
				return mRealLineCount;
			}
		}
		
		protected override void ParseInfo()
		{
		}
		
		/// <summary>
		/// Removes sym from each line holding it, then removes and clears any line left empty.
		/// </summary>
		public void RemoveSymbol(TextSymbolInfo sym)
		{
			tempList.Clear();
			tempList.AddRange(mLines);
			foreach (TextLineInfo line in tempList)
			{
				line.RemoveSymbol(sym);
				if (line.symbols.Length <= 0)
				{
					RemoveLine(line, true);
				}
			}
		}
		
		/// <summary>
		/// A line already present is not inserted again, but the flag is still set so sizes are
		/// recomputed after the line grew. New lines inherit this block's content limits and root.
		/// </summary>
		void AddLine(TextLineInfo line, int index)
		{
			if (!mLines.Contains(line))
			{
				line.MaxWidth = MaxContentWidth;
				line.MaxHeight = MaxContentHeight;
				mLines.Insert(index, line);
				cached = false;
				line.root = root;
			}
			LineCountChanged = true;
		}
		
		public void AddLine(TextLineInfo line, bool back)
		{
			line.root = root;
			int index = back ? mLines.Count : 0;
			AddLine(line, index);
		}
		
		protected virtual void CalculateLineInfo()
		{
			mContentWidth = 0;
			mContentHeight = 0;
			mRealLineCount = 0;
			
			foreach (TextLineInfo line in lines)
			{
				mContentWidth = Math.Max(mContentWidth, line.borderWidth);
				mContentHeight += line.borderHeight;
				
				int realLength = 1;
				foreach (TextSymbolInfo symbol in line.symbols)
				{
					if (symbol is TextContentInfo)
					{
						TextContentInfo tc = (TextContentInfo)symbol;
						realLength = Math.Max(realLength, tc.RealLineCount);
					}
				}
				mRealLineCount += realLength;
			}
			CalculateSize();
		}
		
		/// <summary>
		/// Fixed sizes win over measured ones; borders always add the margins.
		/// </summary>
		protected override void CalculateSize()
		{
			if (fixedWidth != 0)
			{
				mWidth = fixedWidth;
			}
			else
			{
				mWidth = mContentWidth + paddingLeft + paddingRight;
			}
			if (fixedHeight != 0)
			{
				mHeight = fixedHeight;
			}
			else
			{
				mHeight = mContentHeight + paddingTop + paddingBottom;
			}
			
			mBorderWidth = mWidth + marginLeft + marginRight;
			mBorderHeight = mHeight + marginBottom + marginTop;
		}
		
		public TextLineInfo GetLine(int index)
		{
			if (index < 0 || index >= mLines.Count)
			{
				return null;
			}
			return mLines[index];
		}
		
		public void RemoveLine(TextLineInfo line, bool clear = true)
		{
			if (mLines.Contains(line))
			{
				mLines.Remove(line);
				cached = false;
				LineCountChanged = true;
				
				if (clear)
				{
					line.Clear();
				}
			}
		}
		
		/// <summary>
		/// Snapshot array rebuilt only after the list changes; the same array comes back until
		/// then.
		/// </summary>
		public TextLineInfo[] lines
		{
			get
			{
				if (!cached)
				{
					caches = mLines.ToArray();
					cached = true;
				}
				return caches;
			}
		}
		
		/// <summary>
		/// Counts top-level lines only, unlike RealLineCount.
		/// </summary>
		public int LineCount
		{
			get
			{
				return lines.Length;
			}
		}
	}
	
	/// <summary>
	/// One row of symbols. Its width is the running sum of symbol border widths plus spaceX per
	/// symbol, and its height is the tallest symbol border height plus spaceY.
	/// </summary>
	public class TextLineInfo : TextSymbolInfo
	{
		public int spaceX = 0;
		public int spaceY = 0;
		
		private List<TextSymbolInfo> mSymbols = new List<TextSymbolInfo>();
		private TextSymbolInfo[] caches;
		private bool cached = false;
		/// <summary>
		/// Setting root passes it to each symbol, so clearing a line detaches them all.
		/// </summary>
		public override TextRootInfo root
		{
			get
			{
				return base.root;
			}
			set
			{
				base.root = value;
				foreach (TextSymbolInfo symbol in mSymbols)
				{
					symbol.root = root;
				}
			}
		}
		
		public override void Clear()
		{
			base.Clear();
		}

		public TextSymbolInfo[] symbols
		{
			get
			{
				if (!cached)
				{
					caches = mSymbols.ToArray();
					cached = true;
				}
				return caches;
			}
		}
		
		public void AddSymbol(TextSymbolInfo sym)
		{
			sym.root = root;
			mSymbols.Add(sym);
			
			// With spaceX 2, adding 40 and 30 wide symbols to an empty line gives widths 42, then
			// 74. A line has no margins, so its border width equals its width.
			width = sym.borderWidth + borderWidth + spaceX;
			height = Math.Max(borderHeight, sym.borderHeight + spaceY);
			
			cached = false;
		}
		
		public void RemoveSymbol(TextSymbolInfo sym)
		{
			if (mSymbols.IndexOf(sym) != -1)
			{
				mSymbols.Remove(sym);
				// Takes the removed symbol's share off the width.
				width = borderWidth - sym.borderWidth - spaceX;
				height = Math.Max(borderHeight, sym.borderHeight + spaceY);
				cached = false;
			}
		}
	}
}
