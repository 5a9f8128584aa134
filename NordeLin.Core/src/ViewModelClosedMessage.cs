using MvvmCross.Plugins.Messenger;
using QuasaDex.Core.Core;

namespace NordeLin.Core
{
    /// <summary>
    /// View model closed message.
    /// This message is used to notify listeners that a view model has been destroyed/disposed.
    /// Referencing that view model might result in undefined behaviour.
    /// Receivers can configure to not interested in the sender or the view model that has been destroyed as well as persist the message. 
    /// </summary>
    public class ViewModelClosedMessage : MvxMessage
    {
        /// <summary>
        /// Receivers should not use the view model beyond identifying which one closed, because it
        /// has already been destroyed.
        /// </summary>
        public ViewModelClosedMessage(object sender, NMViewModel viewModel) : base(sender)
        {
            ViewModel = viewModel;
        }

        public NMViewModel ViewModel { get; private set; }
    }
}
