/*
 * Publish environments. The Description holds the name string: "production" for Pro, "test" for
 * Test.
 */
using System.ComponentModel;

namespace BralaRio.UtilityHelper
{
    public enum PublishEnv
    {
        [Description("production")]Pro=0,
        [Description("test")] Test = 1
    }
}
