namespace BralaRio.SynerelApi
{
    /// <summary>
    /// Pairs a one-character kind code, listed on id, with its favorite flag.
    /// </summary>
    public class FavorateStatus
    {
        /// <summary>
        /// t teacher
        /// c courseware
        /// q quespaper
        /// h 化学方程式
        /// </summary>
        public char id;
        public bool isFavorite;
    }
}
