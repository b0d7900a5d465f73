/*
 * Two resource display modes: the original resource, or an RGB image.
 */
namespace BralaRio.SynerelApi
{
    public enum ResShowMode
    {
        OriginRes = 0,
        RGBimg = 1
    }
}
