// Replaces the backends the client talks to (see stubs/Server): placeholder entry until the server is written (issue 3).
namespace Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            new RtmHub(0).Start();
        }
    }
}
