/*
 * Draws a button-like control itself: a flat or sunken border, an optional image, its text, and a
 * Webdings character at the right edge. A left mouse press toggles the pushed state through the
 * private Pushed setter, which repaints and then calls OnPushedChanged. That method shows
 * ContextMenu if one is set, otherwise ContextMenuStrip, below the control, and resets the state
 * to not pushed. ImageList and ImageIndex together select Image, and each visual property setter
 * triggers a repaint.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace telmeNex
{
    public class DropDownButton : System.Windows.Forms.UserControl
    {
        
        #region Private Fields (9) 

        private System.ComponentModel.Container components;
        /// <summary>
        /// Protected so derived classes can read the state; within this class it changes only
        /// through the Pushed setter.
        /// </summary>
        protected Boolean m_Pushed;
        private System.Drawing.Font m_Font;
        private System.Drawing.StringFormat m_StringFormat;
        private System.Drawing.Image m_Image;
        /// <summary>
        /// A value of -1 means no image is taken from ImageList.
        /// </summary>
        private int m_ImageIndex = -1;
        private System.Windows.Forms.ImageList m_ImageList;
        /// <summary>
        /// Images are drawn at this size whatever their own dimensions are.
        /// </summary>
        private System.Drawing.Size m_ImageSize = new System.Drawing.Size(16, 16);
        /// <summary>
        /// OnPaint draws this field through the Text property declared below, which hides
        /// Control.Text. A value set through a Control-typed reference goes to the base property
        /// instead.
        /// </summary>
        private string m_Text = string.Empty;
        #endregion Private Fields 

        #region Constructors (1) 

        public DropDownButton()
        {
            InitializeComponent();
            m_Font = new Font("Webdings", 9);
            m_StringFormat = new StringFormat();
            m_StringFormat.Alignment = StringAlignment.Near;
            m_StringFormat.LineAlignment = StringAlignment.Center;
            m_StringFormat.Trimming = StringTrimming.EllipsisCharacter;
            m_StringFormat.FormatFlags = StringFormatFlags.NoWrap;

            // A full repaint on resize is needed because every rectangle in OnPaint is computed
            // from Width and Height.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            Size = new Size(150, 23);
        }

        #endregion Constructors 

        #region Protected Methods (3) 

        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
				// Releases the font and string format created in the constructor.
				m_Font.Dispose();
				m_StringFormat.Dispose();
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            SuspendLayout();
            BackColor = SystemColors.ControlLight;
            Name = "DropDownButton";
            ResumeLayout(false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!m_Pushed)
            {
                ControlPaint.DrawBorder3D(e.Graphics, 0, 0, Width, Height, Border3DStyle.Flat, Border3DSide.All);
            }
            else
            {
                ControlPaint.DrawBorder3D(e.Graphics, 0, 0, Width, Height, Border3DStyle.Sunken, Border3DSide.All);
            }
            // With the default 150x23 size, the fill area is (2,2,146,19), arrowRect is the
            // rightmost 15 pixels at (135,0,15,23), and textRect is (2,0,135,23).
            Rectangle r = new Rectangle(2, 2, Width - 4, Height - 4);
            Rectangle arrowRect = new Rectangle(Width - 15, 0, 15, Height);
            Rectangle textRect = new Rectangle(2, 0, Width - 15, Height);
            using (SolidBrush backBrush = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(backBrush, r);
            if (m_Image != null)
            {
                // The image is centred vertically using integer division: for a height of 23 and a
                // 16-pixel image, the top is 3. The text then shifts right by 16, giving X=18 and
                // width 119.
                Rectangle imageRect = new Rectangle(2, (Height - m_ImageSize.Height) / 2, m_ImageSize.Width, m_ImageSize.Height);
                e.Graphics.DrawImage(m_Image, imageRect);
                textRect.X += imageRect.Width;
                textRect.Width -= imageRect.Width;
            }
            // This glyph is drawn in black regardless of ForeColor.
            e.Graphics.DrawString("6", m_Font, Brushes.Black, arrowRect, m_StringFormat);
            using (SolidBrush textBrush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(Text, Font, textBrush, textRect, m_StringFormat);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Each left press flips the state, and other mouse buttons leave it unchanged.
                Pushed = !m_Pushed;
            }
        }

        #endregion Protected Methods 

        #region Private Properties (1) 

        private bool Pushed
        {
            set
            {
                m_Pushed = value;
                // Repaints before notifying, so the sunken border is queued before any menu opens.
                Invalidate();
                OnPushedChanged();
            }
        }

        #endregion Private Properties 

        #region Public Properties (5) 

        public string Text
        {
            get { return m_Text; }
            set
            {
                m_Text = value;
                Invalidate();
            }
        }

        public Image Image
        {
            get { return m_Image; }
            set
            {
                m_Image = value;
                Invalidate();
            }
        }

        public ImageList ImageList
        {
            get { return m_ImageList; }
            set
            {
                m_ImageList = value;
                if (m_ImageList != null)
                {
                    // For example, with three images in the list, index 3 or -1 clears Image.
                    if ((m_ImageIndex >= 0) && (m_ImageList.Images.Count > m_ImageIndex))
                    {
                        Image = m_ImageList.Images[m_ImageIndex];
                    }
                    else
                    {
                        Image = null;
                    }
                }
                else
                {
                    Image = null;
                }
            }
        }

        public int ImageIndex
        {
            get { return m_ImageIndex; }
            set
            {
                m_ImageIndex = value;
                // Re-running the ImageList setter re-selects the image. This means the index and
                // the list may be set in either order.
                ImageList = m_ImageList;
            }
        }

        public Size ImageSize
        {
            get { return m_ImageSize; }
            set
            {
                m_ImageSize = value;
                Invalidate();
            }
        }

        #endregion Public Properties 

        /// <summary>
        /// Runs on every change of state, including the reset below, which re-enters here with
        /// m_Pushed false and does nothing. With no menu attached, or when the control is disabled,
        /// the button stays sunken until the next left press.
        /// </summary>
        protected virtual void OnPushedChanged()
        {
            if ((ContextMenu != null) && (m_Pushed == true)&&Enabled)
            {
                ContextMenu.Show(this, new Point(0, Height));
                Pushed=false;
                
            }
            else if ((ContextMenuStrip != null) && (m_Pushed == true)&&Enabled)
            {
                ContextMenuStrip.Show(this, new Point(0, Height));
                Pushed=false;
            }
        }
    }
}
