/*
 * Kinds of data-string piece: text, LaTeX, LaTeX image, image, line break, table LaTeX.
 */
namespace BralaRio.UtilityHelper
{
    public enum DataStringType
    {
        Text,
        Latex,
        LatexImg,
        Img,
        BrNewLine,
        TableLatex

    }
}
