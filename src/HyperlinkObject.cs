/*
 * Builds and parses the text form of chat segments that are either plain text or clickable links.
 * The Set methods fill the fields; ToDataString writes "[HYPERLINK]" followed by '&'-separated
 * fields, and ParseDataString reads that form back. ToChatString turns the same fields into colour
 * and url markup. No field is escaped, so an '&' inside the text, colour or handler name shifts
 * the fields when the string is parsed.
 */
using System;

namespace Shared
{
    public class HyperlinkObject
    {
        /// <summary>
        /// "0" means plain text and "1" means a link; ParseDataString can also store any other
        /// string found in the data.
        /// </summary>
        private string mode = "";
        private string text = "";
        private string color = "";
        private string handlerName = "";
        private string handlerArgs = "";


        //固定为数字  0
        public void SetPlainText(string text)
        {
            mode = "0";
            this.text = text;
            color = "";
            handlerName = "";
            handlerArgs = "";
        }

        public void SetHyperlinkText(string text, string color, string handlerName, string[] handlerArgs = null)
        {
            mode = "1";
            this.text = text;
            this.color = color;
            this.handlerName = handlerName;
            // Arguments are stored as one '&'-joined string, and null becomes "".
            this.handlerArgs = CombineArgs(handlerArgs);
        }

        public string ToDataString()
        {
            if (mode == "0")
            {
                return string.Format("[HYPERLINK]0&{0}", text);
            }
            else
            {
                // SetHyperlinkText("Sword", "ff0000", "Show", {"12","3"}) produces
                // "[HYPERLINK]1&Sword&ff0000&Show&12&3".
                return string.Format("[HYPERLINK]1&{0}&{1}&{2}&{3}", text, color, handlerName, handlerArgs);
            }
        }

        public string ToChatString()
        {
            if (mode == "0")
            {
                return text;
            }
            else
            {
                // The same link comes out as "[ff0000][url=Show&12&3]Sword[/url][-]".
                return string.Format("[{0}][url={1}&{2}]{3}[/url][-]", color, handlerName, handlerArgs, text);
            }
        }

        //目前所有扩展参数均用 & 作为分隔符，因为全角和半角的分隔符又将占用两个或一个字符
        public static string[] SplitArgs(string argsStr)
        {
            return argsStr.Split('&');
        }

        public static string CombineArgs(string[] args)
        {
            string str = "";
            if (null != args)
            {
                str = string.Join("&", args);
            }
            return str;
        }


        //as for client

        public static bool ParseHyperlinkData(string hyperlinkData, out string handlerName, out string[] handlerArgs)
        {
            // A string with no '&' yields a handler name and no arguments. "Show&12&3" yields
            // "Show" and {"12","3"}.
            string[] strArr = hyperlinkData.Split('&');
            if (strArr.Length < 1)
            {
                handlerName = "";
                handlerArgs = new string[0];
                return false;
            }

            if (strArr.Length < 2)
            {
                handlerName = strArr[0];
                handlerArgs = new string[0];
                return true;
            }

            handlerName = strArr[0];
            handlerArgs = new string[strArr.Length - 1];
            Array.Copy(strArr, 1, handlerArgs, 0, strArr.Length - 1);
            return true;
        }

        // parse HYPERLINK data string in chat message 
        public static HyperlinkObject ParseDataString(string data)
        {
            // Any string without the prefix returns null.
            if (!data.StartsWith("[HYPERLINK]"))
                return null;

            HyperlinkObject res = new HyperlinkObject();
            data = data.Substring("[HYPERLINK]".Length);

            //先分割出来：模式、文本
            string[] parts = data.Split("&".ToCharArray(), 5);
            if (parts.Length > 0)
                res.mode = parts[0];
            if (parts.Length > 1)
                res.text = res.mode == "1" ? parts[1] : data.Substring(parts[0].Length + 1);

            // Any mode other than "1" keeps only the text, which runs to the end, '&' included.
            if (res.mode == "1")
            {   //需要更多参数
                if (parts.Length > 2)
                    res.color = parts[2];
                if (parts.Length > 3)
                    res.handlerName = parts[3];
                if (parts.Length > 4)
                {
                    //增加参数（长度不定的参数）
                    res.handlerArgs = parts[4];
                }

            }

            return res;
        }

    }
}
