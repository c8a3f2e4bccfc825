/*
 * Subclasses TextBox so it turns yellow while focused and white once focus leaves, and marks Enter
 * and Escape key presses as handled. The constructor attaches the three handlers and Dispose
 * detaches them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace telmeNex
{
	[ToolboxBitmap(typeof(System.Windows.Forms.TextBox))]
	public class txtControl : System.Windows.Forms.TextBox , System.IDisposable
	{
		private System.ComponentModel.Container components;

		public txtControl()
		{
			this.GotFocus+=new EventHandler(txtControl_GotFocus);
			this.LostFocus+=new EventHandler(txtControl_LostFocus);
			this.KeyPress+=new KeyPressEventHandler(txtControl_KeyPress);
		}

		private void txtControl_KeyPress(object sender, KeyPressEventArgs e)
		{
			//Cancel return key
			if(e.KeyChar=='\r')
			{
				// Marking the key handled stops the text box from acting on the character;
				// returning skips the Escape check.
				e.Handled=true;
				return ;
			}

			//Cancel esc key
			if(e.KeyChar==(char)Keys.Escape)
			{
				e.Handled=true;
			}
		}

		private void txtControl_GotFocus(object sender, System.EventArgs e)
		{
			this.BackColor=System.Drawing.Color.Yellow;
		}


		private void txtControl_LostFocus(object sender, System.EventArgs e)
		{
			// Sets white rather than the earlier colour, so any BackColor set beforehand is lost
			// once focus first leaves.
			this.BackColor=System.Drawing.Color.White;
		}

		protected override void OnEnter(System.EventArgs e)
		{
			base.OnEnter(e);
		}
		protected override void Dispose(bool disposing)
		{
			// A new delegate removes the original because delegates compare equal by target and
			// method.
			this.GotFocus-=new EventHandler(txtControl_GotFocus);
			this.LostFocus-=new EventHandler(txtControl_LostFocus);
			this.KeyPress-=new KeyPressEventHandler(txtControl_KeyPress);

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
