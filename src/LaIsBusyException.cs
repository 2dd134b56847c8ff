using System;
using System.ServiceModel;

namespace Rendario.Applications.Perseus.La.Client
{
    // The LA service refused a call because the LA is busy.
    public class LaIsBusyException : Exception
    {
        public LaIsBusyException(FaultException e)
            : base(e.Message, e)
        {
        }

        public static bool IsLaBusy(FaultException e)
        {
            return e.Message.IndexOf(@"busy", StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
