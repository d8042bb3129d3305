using System;
using System.Drawing;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Data.Nodes;
using OBDETO.UI;

namespace VeltaRio.Controls
{
    /// <summary>
    /// The common face of the node boards: the node name as a heading, its description, a table of
    /// its properties and a column of links that start the board's jobs.
    /// </summary>
    public class ctrlNodeBoardBase : LocalizedUserControl
    {
        protected readonly Label lName = new Label();
        protected readonly Label lDescription = new Label();
        protected readonly TableLayoutPanel tblProps = new TableLayoutPanel();
        protected readonly FlowLayoutPanel pnlLinks = new FlowLayoutPanel();

        public ctrlNodeBoardBase()
        {
            SuspendLayout();
            Padding = new Padding(8);

            lName.Dock = DockStyle.Top;
            lName.Height = 30;
            lName.Font = new Font(Font.FontFamily, 12f, FontStyle.Bold);

            lDescription.Dock = DockStyle.Top;
            lDescription.Height = 40;

            tblProps.Dock = DockStyle.Top;
            tblProps.AutoSize = true;
            tblProps.ColumnCount = 2;
            tblProps.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tblProps.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));

            pnlLinks.Dock = DockStyle.Fill;
            pnlLinks.FlowDirection = FlowDirection.TopDown;
            pnlLinks.WrapContents = false;
            pnlLinks.AutoScroll = true;
            pnlLinks.Padding = new Padding(0, 8, 0, 0);

            Controls.Add(pnlLinks);
            Controls.Add(tblProps);
            Controls.Add(lDescription);
            Controls.Add(lName);
            ResumeLayout();
        }

        /// <summary>
        /// Shows the name and description of the node, or blanks them for no node.
        /// </summary>
        protected void ShowNode(BaseNode node)
        {
            lName.Text = node != null ? node.Name : null;
            lDescription.Text = node != null ? node.Description : null;
        }

        /// <summary>
        /// Replaces the property table with the given caption and value pairs.
        /// </summary>
        protected void ShowProps(params string[] captionsAndValues)
        {
            tblProps.SuspendLayout();
            tblProps.Controls.Clear();
            tblProps.RowCount = captionsAndValues.Length / 2;
            for (int i = 0; i + 1 < captionsAndValues.Length; i += 2)
            {
                tblProps.Controls.Add(new Label() { Text = captionsAndValues[i] + ":", AutoSize = true, Margin = new Padding(0, 3, 8, 3) }, 0, i / 2);
                tblProps.Controls.Add(new Label() { Text = captionsAndValues[i + 1], AutoSize = true, Margin = new Padding(0, 3, 0, 3) }, 1, i / 2);
            }
            tblProps.ResumeLayout();
        }

        /// <summary>
        /// Adds a link to the column of links; the click runs the action.
        /// </summary>
        protected LinkLabel AddLink(Action onClick)
        {
            var ll = new LinkLabel() { AutoSize = true, Margin = new Padding(0, 3, 0, 3), LinkColor = MyColors.Link };
            ll.LinkClicked += (s, e) => onClick();
            pnlLinks.Controls.Add(ll);
            return ll;
        }
    }
}
