using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace telmeNex
{
    /// <summary>
    /// Masked text box that turns yellow and selects all its text on focus, goes back to white on
    /// leaving, and swallows Enter and Escape.
    /// </summary>
    [ToolboxBitmap(typeof(MaskedTextBox))]
    public class maskedtxtControl : MaskedTextBox, IDisposable
    {
        private IContainer components;

        public maskedtxtControl()
        {
            this.InitializeComponent();
            //EVENTS
            this.GotFocus += new EventHandler(maskedtxtControl_GotFocus);
            this.LostFocus += new EventHandler(maskedtxtControl_LostFocus);
            this.KeyPress += new KeyPressEventHandler(maskedtxtControl_KeyPress);
        }

        /// <summary>
        /// Mono's MaskedTextBox handles a typed character without raising KeyPress, so the control
        /// raises its own KeyPress first; a key a handler marks as handled goes no further.
        /// </summary>
        public new event KeyPressEventHandler KeyPress;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (KeyPress != null)
                KeyPress(this, e);
            if (!e.Handled)
                base.OnKeyPress(e);
        }

        private void maskedtxtControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking Enter as handled stops the key press from going any further.
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                return;
            }
            // Escape is swallowed the same way.
            if (e.KeyChar == (char)Keys.Escape)
            {
                e.Handled = true;
            }
        }

        private void maskedtxtControl_GotFocus(object sender, EventArgs e)
        {
            this.BackColor = Color.Yellow;
            this.SelectAll();
        }

        private void maskedtxtControl_LostFocus(object sender, EventArgs e)
        {
            this.BackColor = Color.White;
        }

        /// <summary>
        /// Explicit interface version that detaches the three handlers and then disposes the
        /// control. It runs only through an IDisposable reference; a call to the control's own
        /// Dispose() goes to the override below instead.
        /// </summary>
        void IDisposable.Dispose()
        {
            //DETACH
            this.GotFocus -= new EventHandler(maskedtxtControl_GotFocus);
            this.LostFocus -= new EventHandler(maskedtxtControl_LostFocus);
            this.KeyPress -= new KeyPressEventHandler(maskedtxtControl_KeyPress);
            this.Dispose();
        }

        /// <summary>
        /// Frees the components container before the base control is released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
