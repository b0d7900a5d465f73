using System.Text.RegularExpressions;

namespace BralaRio.UtilityHelper
{
    /// <summary>Reads attributes of HTML tags in the courseware text.</summary>
    public static class HtmlLabelMatchHelper
    {
        /// <summary>The value of attribute property in the first opening tag label of html; "" when absent.</summary>
        public static string GetHtmlLabelProperty(string html, string label, string property)
        {
            if (string.IsNullOrEmpty(html) || string.IsNullOrEmpty(label))
                return "";
            Match tag = Regex.Match(html, "<" + Regex.Escape(label) + @"\b[^>]*>", RegexOptions.IgnoreCase);
            if (!tag.Success)
                return "";
            Match attr = Regex.Match(tag.Value, @"\b" + Regex.Escape(property) + @"\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))", RegexOptions.IgnoreCase);
            if (!attr.Success)
                return "";
            for (int g = 1; g <= 3; g++)
                if (attr.Groups[g].Success)
                    return attr.Groups[g].Value;
            return "";
        }

        /// <summary>Same as GetHtmlLabelProperty: the attribute's content.</summary>
        public static string GetHtmlLabelPropertyContent(string html, string label, string property)
        {
            return GetHtmlLabelProperty(html, label, property);
        }
    }
}
