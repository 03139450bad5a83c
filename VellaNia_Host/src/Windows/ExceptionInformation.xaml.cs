/*
 * Modal window that shows an exception's type, message and stack trace, plus the same three fields
 * for its inner exception. When there is no inner exception, the inner fields repeat the outer
 * exception's details instead of staying empty.
 */
using VellaNia_Host.Helper;
using System;
using System.Windows;
using System.Windows.Controls;

namespace VellaNia_Host.Windows
{
    /// <summary>
    /// Interaction logic for ExceptionInformation.xaml
    /// </summary>
    public partial class ExceptionInformation : Window
    {
        public ExceptionInformation(Exception ex)
        {
            InitializeComponent();
            Topmost = true; //Always show on top
            txtExType.Text = ex.GetType().ToString();
            txtExMsg.Text = ex.Message;
            txtExStack.Text = ex.StackTrace;

            if (ex.InnerException != null)
            {
                txtExInnerType.Text = ex.InnerException.GetType().ToString();
                txtExInnerMsg.Text = ex.InnerException.Message;
                txtExInnerStack.Text = ex.InnerException.StackTrace;
            }
            else
            {
                txtExInnerType.Text = ex.GetType().ToString();
                txtExInnerMsg.Text = ex.Message;
                txtExInnerStack.Text = ex.StackTrace;
            }
        }

        /// <summary>
        /// Hides Window.ShowDialog in order to centre the window first; because this uses new, a
        /// call through a Window reference skips the centring.
        /// </summary>
        public new void ShowDialog()
        {
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            base.ShowDialog();
        }

        /// <summary>
        /// Show is blocked, so the window can only be used modally through ShowDialog.
        /// </summary>
        public new void Show()
        {
            throw new Exception("Show not supported.  Use show dialog instead!");
        }

        private void btn_Click(object sender, EventArgs e)
        {
            Close();
        }        
    }
}
