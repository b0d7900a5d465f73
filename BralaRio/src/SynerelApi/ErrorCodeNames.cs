/*
 * Gives many small static classes constants that all equal ErrorCode.SUCCESS, so testing
 * HttpResponseResult.CurrentErrorType against any of their names tests the one success value, and
 * one more class names the PDF page kind. Being const fields, they are compiled into the code that
 * reads them, so callers in other assemblies keep the old value until rebuilt.
 */
using BralaRio.SynerelApi;

namespace BralaRio
{
    // HttpResponseResult.CurrentErrorType is an ErrorCode. The screens compare it with success
    // under many names; each name below is that same ErrorCode.SUCCESS.
    public static class HttpErrorType
    {
        public const ErrorCode Success = ErrorCode.SUCCESS;
        /// <summary>
        /// Sucess and Success are two spellings of the same value, so both compare equal.
        /// </summary>
        public const ErrorCode Sucess = ErrorCode.SUCCESS;
        public const ErrorCode NoError = ErrorCode.SUCCESS;
    }
    public static class ErrorType
    {
        public const ErrorCode Right = ErrorCode.SUCCESS;
        public const ErrorCode OK = ErrorCode.SUCCESS;
    }
    public static class CommonErrorType
    {
        public const ErrorCode Success = ErrorCode.SUCCESS;
    }
    public static class HttpResponseErrType
    {
        public const ErrorCode RES_OK = ErrorCode.SUCCESS;
    }
    public static class HttpResponseError
    {
        public const ErrorCode Success = ErrorCode.SUCCESS;
    }
    public static class HttpResponseErrorType
    {
        public const ErrorCode RequestSuccess = ErrorCode.SUCCESS;
    }
    public static class SYNERELResultEnum
    {
        public const ErrorCode Sucess = ErrorCode.SUCCESS;
    }
    public static class ServerRequestErrorType
    {
        public const ErrorCode SecondDefinedIsSuccess = ErrorCode.SUCCESS;
    }
    public static class ServerResponesType
    {
        public const ErrorCode success = ErrorCode.SUCCESS;
    }
    public static class ErrorCodeType
    {
        public const ErrorCode Success = ErrorCode.SUCCESS;
    }
    public static class ErrorEnum
    {
        public const ErrorCode ok = ErrorCode.SUCCESS;
    }
    public static class HttpError
    {
        public const ErrorCode NONE = ErrorCode.SUCCESS;
    }
    public static class ResultCodeEnum
    {
        public const ErrorCode OK = ErrorCode.SUCCESS;
    }
}

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// Unlike the classes above, this one is in BralaRio.SynerelApi, so API-layer code reaches it
    /// without importing BralaRio.
    /// </summary>
    public static class ErroType
    {
        public const ErrorCode ERRO_NONE = ErrorCode.SUCCESS;
    }

    /// <summary>
    /// A page that is only an image (a PDF page), as against a question.
    /// </summary>
    public static class MateImgType
    {
        /// <summary>
        /// A page whose m_eImgType equals MateImgType.image is a LessonImgType.PdfImg page, whose
        /// pageindex holds its page number.
        /// </summary>
        public const LessonImgType image = LessonImgType.PdfImg;
    }
}
