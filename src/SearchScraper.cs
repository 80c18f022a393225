/*
 * Pulls a result total out of downloaded HTML and converts it to a page count, and also offers
 * regex and string-cleaning helpers. CountPagesFromUrl decodes the response as UTF-8 and passes it
 * to CountPagesInContent, which joins the matches, strips them down to a number and passes that
 * number to CalculatePageCount.
 */
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

public sealed class SearchScraper
    {
        public static WebClient Downloader = new WebClient();
        public static int CountPagesFromUrl(string url)
        {
            byte[] data = Downloader.DownloadData(url);
            string result = Encoding.UTF8.GetString(data);
            return CountPagesInContent(result, ResourceStrings2.LookupString(109525887));
        }

        //获取总页数
        public static int CountPagesInContent(string content, string pattern)
        {
            string result = string.Empty;
            foreach (Match match in Regex.Matches(content, pattern))
            {
                result += match.Value;
            }
            // int.Parse throws if the cleaned text is empty or not a whole number, for example
            // when no match was found.
            return CalculatePageCount(int.Parse(RemoveMatches(result.Trim().Replace(ResourceStrings2.LookupString(109526212), string.Empty).Replace(ResourceStrings2.LookupString(109526227), string.Empty), ResourceStrings2.LookupString(109511801))));
        }
        public static int CalculatePageCount(int total)
        {
            // A page holds 20 results, and a partial page counts as a whole one: 41 gives 2
            // remainder 1, so 3 pages, while 40 gives 2.
            if (total % 20 > 0)
                return total / 20 + 1;
            else
                return total / 20;
        }

        #region 正则相关
        /// <summary>
        /// 截取正则表达式的值
        /// </summary>
        public static string MatchValuesJoined(string input, string pattern)
        {
            string joined = string.Empty;
            Regex regex = new Regex(pattern);
            foreach (Match match in regex.Matches(input))
            {
                joined = joined + match.Value + ResourceStrings2.LookupString(109515990);
            }
            // Drops the last character of the joined text; with no matches the result is empty.
            if (joined.Length > 0)
                return joined.Substring(0, joined.Length - 1);
            else
                return string.Empty;
        }

        //去掉匹配到的值
        public static string RemoveMatches(string input, string pattern)
        {
            Regex regex = new Regex(pattern);
            foreach (Match match in regex.Matches(input))
            {
                // Replace removes every occurrence of the matched value, not just the matched
                // position.
                input = input.Replace(match.Value, string.Empty);
            }
            return input.Trim();
        }
        #endregion
        #region 替换字符串
        public static string StripMarkers(string the_string)
        {
            if (the_string != string.Empty && the_string != null)
                return the_string.Replace(ResourceStrings2.LookupString(109526234), string.Empty).Replace(ResourceStrings2.LookupString(109526245), string.Empty);
            else
                return string.Empty;
        }
        public static string ToCleanString(object the_string)
        {
            if (the_string == null)
                return string.Empty;
            // A null object returns empty before ToString is called.
            if (the_string.ToString() != string.Empty && the_string != null)
                return the_string.ToString().Replace(ResourceStrings2.LookupString(109526234), string.Empty).Replace(ResourceStrings2.LookupString(109526245), string.Empty);
            else
                return string.Empty;
        }
        public static string ExtractBetween(string input, string start, string end)
        {
            // Returns text from the first start up to, but not including, the first end; throws if
            // either is missing or end comes first.
            return input.Substring(input.IndexOf(start), input.IndexOf(end) - input.IndexOf(start));
        }
        #endregion
    }
