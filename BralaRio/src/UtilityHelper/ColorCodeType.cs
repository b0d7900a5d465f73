/*
 * Integer codes 0 to 3 naming color encodings, each name stating a byte width.
 */
namespace BralaRio.UtilityHelper
{
    class ColorCodeType
    {
        public const int RGB_INTEGER_4_BYTE = 0;
        public const int ERASE_COLOR_TOTAL_1_BYTE = 1;
        public const int LIST_COLOR_1_BYTE = 2;
        public const int IMAGE_GRAYSCALE_1_BYTE = 3;
    }
}
