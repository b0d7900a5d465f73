namespace BralaRio.SynerelApi
{
    /**
     * 回放视频状态枚举
     * @enum {number}
     */
    public enum PlayBackVideoStatus
    {
        /**
         * lesson not exist
         */
        lessonNotExist = 0,
        /**
         * lesson not finish
         */
        lessonNotFinish = 1,

        /**
         * playback video has not be generated
         */
        playbackNotGenerated = 2,

        /**
         * playback video failed to be generated
         */
        playbackFailedGenerated = 3,
        /// <summary>
        /// Values run 0 to 5, and lessonNotExist at 0 is what an unset field reads as.
        /// </summary>
        playbackSuccessGenerated = 4,
        playbackNotVideo = 5
    }
}
