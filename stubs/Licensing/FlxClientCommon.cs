// Stand-in for the licensing client's common library (namespace FlxClientCommon), which can't be
// had here. Only what the project uses: the error the client raises when the licence server
// refuses a request.
using System;

namespace FlxClientCommon
{
    public partial class FlxException : Exception
    {
        public FlxException(int errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; }
    }
}
