using System.Runtime.CompilerServices;

// The tests reach the core's codecs (WhiteboardEncoder, WhiteboardDecoder), which are internal.
[assembly: InternalsVisibleTo("Tests")]
