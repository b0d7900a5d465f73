/*
 * Lists HTTP request kinds: the plain verbs plus several POST variants.
 */
namespace BralaRio.SynerelApi
{
    public enum HttpRequestType
    {
        Get,
        Post,
        PostJson,
        PostGzip,
        PostQosZip,
        Delete,
        Put,
        Patch
    }
}
