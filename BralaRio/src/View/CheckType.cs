/*
 * Where a graded answer sits: example, exercise, or KAOFAKNOWLEDGEPOINT.
 */
namespace BralaRio.View
{
    /// <summary>
    /// 批改的答案是在例题中还是在习题中
    /// </summary>
    public enum CheckType
    {
        EXAMPLE,
        EXERCISE,
        KAOFAKNOWLEDGEPOINT
    }
}
