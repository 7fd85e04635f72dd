/*
 * An owner-drawn list box docks itself into a given parent and paints each row as an optional
 * ImageList image followed by text. GListBoxItem carries each row's text, image index and integer
 * tag. Rows that are not GListBoxItem, or that cannot be read, fall back to plain text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ExpanderSASSwitch
{
    public class GListBox : ListBox
    {
        /// <summary>
        /// The control is added to the parent's Controls and fills it. OwnerDrawFixed sends every
        /// row through OnDrawItem at one fixed height.
        /// </summary>
        public GListBox(Control parent)
        {
            this.Parent = parent;
            parent.Controls.Add(this);
            this.Dock = DockStyle.Fill;
            DrawMode = DrawMode.OwnerDrawFixed;
        }
        ImageList _ImageList = null;
        public ImageList ImageList
        {
            get { return _ImageList; }
            set { _ImageList = value; }
        }
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
        }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();
            GListBoxItem glItem;
            Rectangle rc = e.Bounds;
            // ImageList must be set before any row is drawn, because it is read here outside the
            // try and the fallback below cannot catch a failure here.
            Size szImage = _ImageList.ImageSize;
            // One brush serves the row and is disposed once it is drawn.
            SolidBrush brush = new SolidBrush(e.ForeColor);
            try
            {
                // The cast fails for items of other types, and indexing fails for index -1, which
                // is drawn when the list is empty; both cases go to the catch.
                glItem = (GListBoxItem)Items[e.Index];
                // With an image, text starts one image width to the right, so 16-pixel images put
                // it at Left + 16.
                if (glItem.ImageIndex != -1)
                {
                    _ImageList.Draw(e.Graphics, rc.Left, rc.Top, glItem.ImageIndex);
                    e.Graphics.DrawString(glItem.Text, e.Font, brush, rc.Left + szImage.Width, rc.Top);
                }
                else
                    e.Graphics.DrawString(glItem.Text, e.Font, brush, rc.Left, rc.Top);
            }
            catch
            {
                // Falls back to the item's ToString, or to the control's Text when there is no
                // item index.
                if ((e.Index != -1))
                    e.Graphics.DrawString(this.Items[e.Index].ToString(), e.Font, brush, rc.Left, rc.Top);
                else
                    e.Graphics.DrawString(this.Text, e.Font, brush, rc.Left, rc.Top);
            }
            brush.Dispose();
            base.OnDrawItem(e);
        }
    }

    public class GListBoxItem
    {
        /// <summary>
        /// Chains to the two-argument constructor first, then overrides the default tag of -1.
        /// </summary>
        public GListBoxItem(string text, int imageIndex, int tag):this(text,imageIndex)
               {
                this._Tag = tag;
               }
        int _Tag =-1;
        public GListBoxItem(string text, int imageIndex)
        {
            _Text = text;
            _ImageIndex = imageIndex;
        }
        /// <summary>
        /// An image index of -1 means no image is drawn; the parameterless constructor also gives
        /// empty text.
        /// </summary>
        public GListBoxItem(string text)
            : this(text, -1)
        {
        }
        public GListBoxItem()
            : this("")
        {
        }

        //variables
        string _Text;
        int _ImageIndex;

        //properties
        public int Tag
        {
            get { return this._Tag; }
            set { this._Tag = value; }
        }

        public string Text
        {
            get { return this._Text; }
            set { this._Text = value; }
        }
        public int ImageIndex
        {
            get { return this._ImageIndex; }
            set { this._ImageIndex = value; }
        }
        /// <summary>
        /// Returning the text lets the fallback path in GListBox draw the same words, without the
        /// image.
        /// </summary>
        public override string ToString()
        {
            return this._Text;
        }
    }
}
