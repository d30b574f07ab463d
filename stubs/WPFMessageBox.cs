// Stand-in for the ZenviNex WPFMessageBox control, which is outside code that can't be had here.
// It keeps the two Show forms that Start1 calls and hands them on to WPF's own MessageBox.
namespace ZenviNex.BlogSpot.WPFControls
{
    using System.Windows;

    public static class WPFMessageBox
    {
        public static WPFMessageBoxResult Show(string caption, string text, WPFMessageBoxButtons buttons, WPFMessageBoxImage image)
        {
            MessageBoxResult result = MessageBox.Show(text, caption, M_button(buttons), M_image(image));
            switch (result)
            {
                case MessageBoxResult.Yes:
                    return WPFMessageBoxResult.Yes;
                case MessageBoxResult.No:
                    return WPFMessageBoxResult.No;
                case MessageBoxResult.OK:
                    return buttons == WPFMessageBoxButtons.Close ? WPFMessageBoxResult.Close : WPFMessageBoxResult.Ok;
                default:
                    return buttons == WPFMessageBoxButtons.OKClose ? WPFMessageBoxResult.Close : WPFMessageBoxResult.Cancel;
            }
        }

        /// <summary>
        /// The header stands above the text, as the first line of the message.
        /// </summary>
        public static WPFMessageBoxResult Show(string caption, string text, string header, WPFMessageBoxButtons buttons, WPFMessageBoxImage image)
        {
            return Show(caption, header + "\n\n" + text, buttons, image);
        }

        static MessageBoxButton M_button(WPFMessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case WPFMessageBoxButtons.YesNo:
                    return MessageBoxButton.YesNo;
                case WPFMessageBoxButtons.YesNoCancel:
                    return MessageBoxButton.YesNoCancel;
                case WPFMessageBoxButtons.OKCancel:
                case WPFMessageBoxButtons.OKClose:
                    return MessageBoxButton.OKCancel;
                default:
                    return MessageBoxButton.OK;
            }
        }

        static MessageBoxImage M_image(WPFMessageBoxImage image)
        {
            switch (image)
            {
                case WPFMessageBoxImage.Information:
                case WPFMessageBoxImage.OK:
                    return MessageBoxImage.Information;
                case WPFMessageBoxImage.Question:
                    return MessageBoxImage.Question;
                case WPFMessageBoxImage.Error:
                    return MessageBoxImage.Error;
                case WPFMessageBoxImage.Alert:
                    return MessageBoxImage.Warning;
                default:
                    return MessageBoxImage.None;
            }
        }
    }
}
