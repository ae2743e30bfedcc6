// Stands in for the GCloud SDK's Result: the outcome of a GCloud call.
namespace GCloud
{
    public class Result
    {
        public int ErrorCode;
        public string Reason;

        public Result(int errorCode, string reason) { ErrorCode = errorCode; Reason = reason; }

        public bool IsSuccess() { return ErrorCode == 0; }

        public override string ToString() { return "Result(" + ErrorCode + ", " + Reason + ")"; }
    }
}
