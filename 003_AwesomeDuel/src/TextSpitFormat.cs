/* 解析富文本中的表情，并将一个符号拆分成一个字段，txt末尾不带\n,表情符不带换行  */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Splits rich text into a tree of TextSplitInfo nodes. The nodes are plain text runs, [img=…]
/// entries, and [p] or [link=…] containers. NGUI style and colour tags are tracked along the way,
/// so each text run carries the spans that still cover it.
/// </summary>
public static class TextSpitFormat
{
    /// <summary>
    /// Records one NGUI style or colour tag. startIndex is the position just after its opening tag.
    /// endIndex is the position just after its closing tag, or the full string length while the tag
    /// is still open. Copies placed on a text run are shifted to be relative to the start of that
    /// run.
    /// </summary>
    public class NGUISymbol
    {
        /*NGUI预留的符号*/
        public string symbolName;
        public int startIndex;
        public int endIndex;
        public string data;
    }

    /* 分割单位 */
    public class TextSplitInfo
    {
        /*NGui预留的一些符号*/
        public string color;
        public bool b = false;
        public bool i = false;
        public bool u = false;
        public bool s = false;
        public bool sup = false;
        public bool sub = false;
        public string url;

        /// <summary>
        /// For text runs this stays null, and data holds the raw substring with any NGUI tags still
        /// in it. For symbol nodes it is "p", "img" or "link", and data holds the text between '='
        /// and ']', or stays empty.
        /// </summary>
        public string symbolName; /* 符号 */
        public string data; /* 符号所带的数据 */
        /// <summary>
        /// Holds children in source order. Only the root and nodes made for p and link tags get
        /// children, because ParseSymbol makes those the current container until their closing tag.
        /// </summary>
        public List<TextSplitInfo> subList = new List<TextSplitInfo>();  /* 存一些连续的连续表情和文本  */
        /// <summary>
        /// Holds style and colour spans that reach past this run, with offsets relative to the
        /// run's first character. A start can be negative when the span opened in an earlier run.
        /// </summary>
        public List<NGUISymbol> nguiSymbol = new List<NGUISymbol>();

    }
    static Dictionary<string, int> mComponent;
    static Dictionary<string, int> mTextFormat;
    static Dictionary<string, int> mHong;
    static Dictionary<string, int> mLongyuan;
    static Dictionary<string, int> mDourendou;
    static Dictionary<string, int> mDaiwen;

    /// <summary>
    /// Lets NGUIText.ParseSymbol recognise and skip an NGUI tag at index. The name is then
    /// recovered as the text between the '[' at the old index and the ']' just before the new
    /// index. For example, "[b]x" at 0 moves index to 3 and yields "b", and "[60dca3]" yields
    /// "60dca3". On failure the name is empty.
    /// </summary>
    static bool ParseNGUISymbol(string text, ref int index, ref string symbolName ) 
    {
        int oldIndex = index;  
        bool ret = NGUIText.ParseSymbol(text,ref index);
        if (ret)
        {
            int tempIndex = text.IndexOf(']', index - 1);
            symbolName = text.Substring(oldIndex + 1, tempIndex - oldIndex - 1);    //原始题目 eg:[60dca3][b][u]Lucky [-]Day Luck[/u][/b][-]                   
        }
        else
        {
            symbolName = string.Empty;
        }
        return ret;
    }

    /* 解析 Txt中的表情 如果解析到返回true 默认所有符号以英文status开头结尾 */
    static bool ParseTextSymbol(string text, ref int index, ref string symbolName, ref string data) 
    {
        // Overload for callers that don't need to know whether the tag opens a container or closes
        // one; both flags are discarded.
        bool hasEnd = false;
        bool isEnd = false;
        return ParseTextSymbol(text, ref index,ref symbolName,ref data ,ref hasEnd ,ref isEnd );
    }

    static bool ParseTextSymbol(string text, ref int index, ref string symbolName, ref string data , ref bool hasEnd , ref bool isEnd) 
    { 
        

        // Forwards to ParsePlaceHolderTextSymbol and returns its result unchanged.
        bool ret = ParsePlaceHolderTextSymbol(text, ref index , ref symbolName, ref data, ref hasEnd, ref isEnd);
        if (ret == true)
        {
            return true;
        }
        return false;
    }

    /* 解析[status=func]或[status]  */
    static bool ParsePlaceHolderTextSymbol(string text, ref int index, ref string symbolName, ref string data,ref bool hasEnd , ref bool isEnd) 
    {
        // Recognises only [p], [p=data], [/p], [img=data], [link=data] and [/link] at index. On
        // success, index moves past the tag; hasEnd is true for p and link openings, which wrap
        // the content that follows, and isEnd is true for closings. symbolName and hasEnd can
        // already be overwritten when false is returned, so read them only after true.
        int len = text.Length;
        // Every accepted tag is at least three characters long. Shorter remainders, or anything
        // not starting with '[', fail here before any later character is read.
        if (index + 3 > len || text[index] != '[' )
        {
            return false;
        }
        string sub = text.Substring(index + 1, 1);
        int end;
        switch (sub)
        {
            // Any tag whose second character is 'p' is decided here. "[p]" or "[p=..." succeed,
            // and anything else, such as "[pink]", returns false without trying the longer names.
            case "p":
                /* start */
                symbolName = "p";
                hasEnd = true;
                isEnd = false;
                if (text[index + 2] == ']')
                {
                    index = index + 3;
                    return true;
                }
                else if (text[index + 2] == '=')
                {
                    // If no ']' follows, the rest of the string is consumed as the tag and data
                    // keeps the value passed in. For "[p=red]x", data is "red" and index becomes
                    // 7.
                    end = text.IndexOf(']', index + 2);
                    if (end >= 0)
                    {
                        data = text.Substring(index + 3,  end - index - 3);
                        index = end + 1;
                        return true;
                    }
                    else
                    {
                        index = text.Length;
                        return true;
                    }
                }
                return false;
            default:
                break;
        }

        // "[/p]" needs four characters, and index moves past all four.
        if (index + 4 > len)
        {
            return false;
        }
        sub = text.Substring(index + 1, 2);
        switch (sub)
        {
            case "/p":
                /* end */
                symbolName = "p";
                hasEnd = false;
                isEnd = true;
                index = index + 4;
                return true;
            default:
                break;
        }



        // The img branch needs six characters, enough for "[img=]". A character other than '='
        // after "img" fails, so "[img]x" is rejected.
        if (index + 6 > len)
        {
            return false;
        }
        sub = text.Substring(index + 1, 3);
        switch (sub)
        {
            case "img":
                    if (text[index + 4] == '=')
                    {
                        symbolName = sub;
                        end = text.IndexOf(']', index + 4);
                        hasEnd = false;
                        isEnd = false;
                        if (end >= 0)
                        {
                            // For "[img=face]", data is "face" and index ends just past ']', at
                            // 10.
                            data = text.Substring(index + 5, end - index - 5);
                            index = end + 1;
                            return true;
                        }
                        else
                        {
                            index = text.Length;
                            return true;
                        }
                    }
                    return false;
            default:
                break;
        }

        if (index + 5 > len)
        {
            return false;
        }
        // Reached only with at least six characters left, so the '=' test at index + 5 stays in
        // range.
        sub = text.Substring(index + 1, 4);
        switch (sub)
        {
            case "link":
                if (text[index + 5] == '=')
                {
                    isEnd = false;
                    hasEnd = true;
                    symbolName = sub;
                    end = text.IndexOf(']', index + 5);

                    if (end >= 0)
                    {
                        // For "[link=id]", data is "id" and index becomes 9.
                        data = text.Substring(index + 6, end - index - 6);
                        index = end + 1;
                        return true;
                    }
                    else
                    {
                        index = text.Length;
                        return true;
                    }
                }
                return false;
            default:
                // "[/link]" is seven characters. Checking for ']' at index + 6 first keeps longer
                // names such as "[/linker]" from matching.
                if (index + 7 > len)
                {
                    return false;
                }
                if (text[index + 6] == ']')
                {
                    sub = text.Substring(index + 1, 5);
                    switch (sub)
                    {
                        case "/link":
                            symbolName = "link";
                            hasEnd = false;
                            isEnd = true;
                            index = index + 7;
                            return true;
                        default:
                            break;
                    }
                }
                break;
        }

        return false;
    }

    /// <summary>
    /// Makes a single left-to-right pass that fills split.subList. At each position it first
    /// consumes any NGUI tag, updating the open-span list, then tries a p, img or link tag. The raw
    /// text between such tags, NGUI markup included, becomes a text node. A p or link opening
    /// becomes the container for later nodes until its closing tag returns to the parent. An empty
    /// string leaves split untouched.
    /// </summary>
    static void ParseSymbol(string str, TextSplitInfo split)
    {
        TextSplitInfo data;
        // Stack of parent containers; its top is restored when the current p or link container
        // closes.
        List<TextSplitInfo> queue = new List<TextSplitInfo>();
        TextSplitInfo info = split;
        // Every NGUI span seen so far, in absolute positions within str. An endIndex equal to
        // strLen marks a span that is still open.
        List<NGUISymbol> nguiSymbol = new List<NGUISymbol>();
        NGUISymbol tempSymbol ;

        int strLen = str.Length;
        // Start of text not yet emitted as a node. It moves only past p, img and link tags, never
        // past NGUI tags, so NGUI tags stay inside the text runs.
        int lastIndex = 0;      // 上一段结束的位置
        
        string symbolVal = string.Empty;
        string symbolKey = string.Empty;
        int tempIndex = 0;
        // hongIndex tracks the last matched closing tag: opening a style or colour resets it to
        // lastIndex, and a matched closing tag moves it to that tag's '['.
        int hongIndex = 0;

        bool tempHasFormat = false;
        bool tempIsEnd = false;

        for (int index = 0 ; index < strLen ; index ++ )
        {
            string nguiSymbolName = string.Empty;
            int nguiSymbolIndex = index;
            if(ParseNGUISymbol(str,ref index, ref nguiSymbolName))
            {
                switch (nguiSymbolName)
                {
                    // An opening style tag records a span that begins right after the tag and
                    // stays open, with endIndex equal to strLen, until a matching closer is found.
                    case "b":
                        {
                            tempSymbol = new NGUISymbol();
                            tempSymbol.startIndex = index;
                            tempSymbol.endIndex = strLen;      
                            tempSymbol.symbolName = nguiSymbolName;
                            nguiSymbol.Add(tempSymbol);
                            hongIndex = lastIndex;
                        }
                        break;
                    case "i":
                        {
                            tempSymbol = new NGUISymbol();
                            tempSymbol.startIndex = index;
                            tempSymbol.endIndex = strLen;      
                            tempSymbol.symbolName = nguiSymbolName;
                            nguiSymbol.Add(tempSymbol);
                            hongIndex = lastIndex;
                        }
                        break;
                    case "u":
                        {
                            tempSymbol = new NGUISymbol();
                            tempSymbol.startIndex = index;
                            tempSymbol.endIndex = strLen;      
                            tempSymbol.symbolName = nguiSymbolName;
                            nguiSymbol.Add(tempSymbol);
                            hongIndex = lastIndex;
                        }
                        break;
                    case "s":
                        {
                            tempSymbol = new NGUISymbol();
                            tempSymbol.startIndex = index;
                            tempSymbol.endIndex = strLen;      
                            tempSymbol.symbolName = nguiSymbolName;
                            nguiSymbol.Add(tempSymbol);
                            hongIndex = lastIndex;
                        }
                        break;
                    case "sup":
                        {
                            tempSymbol = new NGUISymbol();
                            tempSymbol.startIndex = index;
                            tempSymbol.endIndex = strLen;      
                            tempSymbol.symbolName = nguiSymbolName;
                            nguiSymbol.Add(tempSymbol);
                            hongIndex = lastIndex;
                        }
                        break;
                    case "sub":
                        {
                            tempSymbol = new NGUISymbol();
                            tempSymbol.startIndex = index;
                            tempSymbol.endIndex = strLen;      
                            tempSymbol.symbolName = nguiSymbolName;
                            nguiSymbol.Add(tempSymbol);
                            hongIndex = lastIndex;
                        }
                        break;
                    case "url":
                        {
                            tempSymbol = new NGUISymbol();
                            tempSymbol.startIndex = index;
                            tempSymbol.endIndex = strLen;      
                            tempSymbol.symbolName = nguiSymbolName;
                            nguiSymbol.Add(tempSymbol);
                            hongIndex = lastIndex;
                        }
                        break;
                    #region 闭合
                    case "-":
                    case "/b":
                    case "/i":
                    case "/u":
                    case "/s":
                    case "/sup":
                    case "/sub":
                    case "/url":
                        // Searches newest to oldest for a still-open span this closer matches:
                        // "[-]" closes the latest colour, and "/x" closes the latest x. Open spans
                        // that don't match are passed over, so "[b][i]a[/b]" closes b while i
                        // stays open. A closer with no open match changes nothing.
                        for (int i = nguiSymbol.Count - 1; i >= 0; i--)
                        {
                            var tempTempSymbol = nguiSymbol[i];
                            if (tempTempSymbol.endIndex == strLen)
                            {
                                if (nguiSymbolName.Equals("-") && SymbolIsColor(tempTempSymbol.symbolName))
                                {
                                    hongIndex = nguiSymbolIndex;
                                    // endIndex becomes the position right after the closing tag,
                                    // so the closer's own text falls inside the span.
                                    tempTempSymbol.endIndex = index;
                                    break;
                                }
                                else if (nguiSymbolName.Equals(string.Format("/{0}", tempTempSymbol.symbolName)))
                                {
                                    hongIndex = nguiSymbolIndex;
                                    tempTempSymbol.endIndex = index;
                                    break;
                                }
                            }
                        }
                        break;
                    #endregion
                    default :
                        // Any other NGUI tag counts as a span only when it is a six-digit colour
                        // such as "[60dca3]"; other names are skipped.
                        if (SymbolIsColor(nguiSymbolName))
                        {
                            tempSymbol = new NGUISymbol();
                            tempSymbol.startIndex = index;
                            tempSymbol.endIndex = strLen;      
                            tempSymbol.symbolName = nguiSymbolName;
                            hongIndex = lastIndex;
                            nguiSymbol.Add(tempSymbol);
                        }
                        break;
                }
                // Steps back one so the loop's increment lands on the first character after the
                // tag. In this same pass, the text-symbol parse then starts at the tag's ']' and
                // fails. That still lets the end-of-string branch emit trailing text when the tag
                // ends the string.
                --index; //nguiSymbol之后的字符
            }


            // Remembers where a possible p, img or link tag starts, so the text before it can be
            // cut from lastIndex.
            tempIndex = index;
            symbolVal = string.Empty;
            tempHasFormat = false;
            tempIsEnd = false;
            // symbolVal and the flags are reset on each pass because the parser assigns them only
            // on some paths.
            if (ParseTextSymbol(str, ref index, ref symbolKey, ref symbolVal, ref tempHasFormat, ref tempIsEnd))
            {
               
                // Text between the previous tag and this one becomes a text node. With
                // "ab[img=x]", the node holds "ab" and the img node follows it.
                if (tempIndex != lastIndex)
                {
                    data = new TextSplitInfo();
                    data.data = str.Substring(lastIndex, tempIndex - lastIndex);
                    foreach (var s in nguiSymbol )
                    {
                        // Only spans ending beyond this tag are copied, shifted by lastIndex. In
                        // "[b]ab[img=x]c", the run "[b]ab" gets b with start 3 and end 13, because
                        // b is still open at the string's length.
                        if (s.endIndex > index)
                        {
                            NGUISymbol tempNGUISymbol = new NGUISymbol();
                            tempNGUISymbol.symbolName = s.symbolName;
                            tempNGUISymbol.startIndex = s.startIndex - lastIndex ;
                            tempNGUISymbol.endIndex = s.endIndex - lastIndex;
                            tempNGUISymbol.data = s.data;
                            data.nguiSymbol.Add(tempNGUISymbol);
                        }
                    }
                    info.subList.Add(data);
                }

                if (tempIsEnd)
                {
                    // A closer pops only when it names the current container and a parent exists.
                    // A stray or mismatched [/p] or [/link] is ignored, and content keeps flowing
                    // into the current container.
                    if (info.symbolName == symbolKey && queue.Count > 0)
                    {
                        info = queue[queue.Count - 1];
                        queue.RemoveAt(queue.Count - 1);

                    }
                }
                else
                {
                    // Opening tags and img become nodes in the current container; an img node
                    // never takes children.
                    data = new TextSplitInfo();
                    data.symbolName = symbolKey;
                    data.data = symbolVal;
                    info.subList.Add(data);
                    

                    // A p or link node then becomes the current container, and the previous
                    // container is pushed so the matching closer can restore it.
                    if (tempHasFormat == true)                  /* 如果下一格子依然是表情则顺延否则退栈 */
                    {
                        if (info != null)
                        {
                            queue.Add(info);
                        }
                        info = data;
                    }
                }
                // Text resumes after the tag. The decrement below offsets the loop increment, so
                // the character right after ']' is examined next.
                lastIndex = index;
                index -- ; // 之后字符
                
            }
            else if ( index >= strLen -  1 && lastIndex != strLen)
            {
                /* 结尾还有一串字符 并且没有表情  过滤尾部是表情的空字符 */
                if (hongIndex <= lastIndex)
                {
                    // When no closer was matched after the last emitted position, hongIndex moves
                    // to the end of the string.
                    hongIndex = strLen;
                }
                // Reached on the last character when no tag starts there, or when an NGUI tag ends
                // the string. The remainder from lastIndex becomes the final text node, so
                // "ab[img=x]cd" ends with a node "cd". When the string ends with a p, img or link
                // tag, lastIndex equals strLen and nothing is added.
                data = new TextSplitInfo();
                data.data = str.Substring(lastIndex, strLen - lastIndex );
                foreach (var s in nguiSymbol)
                {

                    // Unlike the mid-string copy, this keeps every span ending after the run
                    // starts, including spans closed inside the run.
                    if (s.endIndex > lastIndex )
                    {
                        NGUISymbol tempNGUISymbol = new NGUISymbol();
                        tempNGUISymbol.symbolName = s.symbolName;
                        tempNGUISymbol.startIndex = s.startIndex - lastIndex;
                        tempNGUISymbol.endIndex = s.endIndex - lastIndex;
                        tempNGUISymbol.data = s.data;
                        data.nguiSymbol.Add(tempNGUISymbol);
                    }
                }

                


                info.subList.Add(data);
                
            }
        }
    }


    /// <summary>
    /// True only for six-character names whose 24-bit colour, parsed and re-encoded by NGUIText,
    /// equals the upper-cased name, so "60dca3" passes as "60DCA3". Any other length returns false
    /// without parsing.
    /// </summary>
    internal static bool SymbolIsColor(string symbolName)
    {
        if ( symbolName.Length == 6)
        {
            Color col = NGUIText.ParseColor24(symbolName, 0);
            if ( NGUIText.EncodeColor24(col) == symbolName.Substring(0,6).ToUpper())
            {
                return true;
            }
        }
        return false;
    }
   
}
