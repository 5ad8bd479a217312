/*
 * Wraps an action's arguments in a cancelable event argument, so handlers can set Cancel alongside
 * them.
 */
namespace SuperMap.IS.WebControls.EventArguments
{
    using System.ComponentModel;

    public class ClientOperationEventArgs : CancelEventArgs
    {
        public readonly ActionEventArgs ClientActionArgs;

        public ClientOperationEventArgs(ActionEventArgs e)
        {
            ClientActionArgs = e;
        }
    }
}
