namespace Telbeno.Lmo.Helper
{
    using System;
    using System.Collections.Concurrent;
    using System.Threading.Tasks;
    using System.Windows.Threading;
    using Telbeno.Lmo.CommunicationModel;
    using Telbeno.Lmo.Stubs;

    /// <summary>
    /// Opens the pane windows and hands them the calls of the notifiers
    /// </summary>
    public static class Mediator
    {
        /// <summary>
        /// The pane windows, by the handle of the custom pane that holds each
        /// </summary>
        private static readonly ConcurrentDictionary<IntPtr, LmoForm> Windows = new ConcurrentDictionary<IntPtr, LmoForm>();

        /// <summary>
        /// Creates the pane window under a custom pane
        /// </summary>
        /// <param name="parent">Custom Pane window handle</param>
        /// <param name="pipeName">Name of the pipe</param>
        /// <param name="appType">Application type</param>
        /// <returns>The window's handle</returns>
        public static IntPtr GetWindow(IntPtr parent, string pipeName, ApplicationType appType)
        {
            var window = new LmoForm();
            Windows[parent] = window;
            return window.Handle;
        }

        /// <summary>
        /// Posts a call to the window's dispatcher and returns at once
        /// </summary>
        /// <param name="handle">Custom Pane window handle</param>
        /// <param name="methodName">Name of the method to be executed</param>
        /// <param name="source">Source window</param>
        /// <param name="args">Arguments for the method</param>
        /// <param name="pipeName">Name of the pipe</param>
        public static void Execute(IntPtr handle, string methodName, object source, object[] args, string pipeName)
        {
            var window = Windows[handle];
            window.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => Call(window, methodName, args)));
        }

        /// <summary>
        /// Runs a call on the window's dispatcher and waits for its result
        /// </summary>
        /// <param name="handle">Custom Pane window handle</param>
        /// <param name="methodName">Name of the method to be executed</param>
        /// <param name="source">Source window</param>
        /// <param name="args">Arguments for the method</param>
        /// <param name="pipeName">Name of the pipe</param>
        /// <returns>Output of the invoked method</returns>
        public static object ExecuteSynchronous(IntPtr handle, string methodName, object source, object[] args, string pipeName)
        {
            var window = Windows[handle];
            if (window.Dispatcher.CheckAccess())
            {
                return Call(window, methodName, args);
            }

            var result = new TaskCompletionSource<object>();
            window.Dispatcher.BeginInvoke(DispatcherPriority.Send, new Action(() =>
                {
                    try
                    {
                        result.SetResult(Call(window, methodName, args));
                    }
                    catch (Exception e)
                    {
                        result.SetException(e);
                    }
                }));
            return result.Task.Result;
        }

        /// <summary>
        /// Calls the window's public method of that name
        /// </summary>
        /// <param name="window">Pane window</param>
        /// <param name="methodName">Name of the method</param>
        /// <param name="args">Arguments for the method</param>
        /// <returns>Output of the method</returns>
        private static object Call(LmoForm window, string methodName, object[] args)
        {
            return window.GetType().GetMethod(methodName).Invoke(window, args);
        }
    }
}
