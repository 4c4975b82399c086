/*
 * Builds message box arguments by chaining setters: each With method assigns one inherited
 * property and returns this same instance, so calls can be strung together.
 */
using GuiUtils.Mvvm;
using System.Windows;

namespace Utilities
{
    public class MessageBoxEventArgsFluent : MessageBoxEventArgs
    {
        public MessageBoxEventArgsFluent WithMessage(string message)
        {
            Message = message;
            return this;
        }

        public MessageBoxEventArgsFluent WithTitle(string title)
        {
            Title = title;
            return this;
        }

        public MessageBoxEventArgsFluent WithButton(MessageBoxButton button)
        {
            Button = button;
            return this;
        }

        public MessageBoxEventArgsFluent WithIcon(MessageBoxImage icon)
        {
            Icon = icon;
            return this;
        }

        /// <summary>
        /// Nothing here checks that the default result fits the chosen button.
        /// </summary>
        public MessageBoxEventArgsFluent WithDefaultResult(MessageBoxResult defaultResult)
        {
            DefaultResult = defaultResult;
            return this;
        }
    }
}
