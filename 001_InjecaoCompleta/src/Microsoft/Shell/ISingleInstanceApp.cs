/*
 * Declares one method through which an application receives a list of external command-line
 * arguments and returns a bool.
 */
using System.Collections.Generic;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Remoting;
using System.Windows;

namespace Microsoft.Shell
{
    public interface ISingleInstanceApp
    {
        bool SignalExternalCommandLineArgs(IList<string> args);
    }
}
