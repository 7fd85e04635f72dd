/*
 * Sets up a full-row-select details list that fills its parent with Property and Value columns;
 * the parent-taking constructor runs this setup before attaching.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ExpanderSASSwitch
{
    public class BaseStatusView : ListView  {
    public BaseStatusView() {
      Dock = DockStyle.Fill;
      View = View.Details;
      Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      FullRowSelect = true;
      Columns.Add("Property", 279, HorizontalAlignment.Left);
      Columns.Add("Value", 451, HorizontalAlignment.Left);
    }

    public BaseStatusView(Control parent) : this() => this.SetParent(parent);

    public void SetParent(Control parent) {
      this.Parent = parent;
      // With a null parent the view simply stays unattached.
      if(parent != null)
        parent.Controls.Add(this);
    }
  }
}
