namespace BralaRio.UtilityHelper
{
    /// <summary>Outcome of one task of a MultiTaskBll.</summary>
    public class BaseResult
    {
        public BaseResultType type;
    }
}
