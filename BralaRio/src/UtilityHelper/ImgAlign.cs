/*
 * Image alignment choices: right, middle, left, or around. Right is 0 and therefore the default.
 */
namespace BralaRio.UtilityHelper
{
    public enum ImgAlign
    {
        Right,
        Middle,
        Left,
        Arround
    }
}
