/*
 * Plain holder pairing a message text with a numeric error code.
 */
namespace JALBENO.Common
{
    public class Error
    {
        public string Message { get; set; }
        public int Code { get; set; }
    }
}
