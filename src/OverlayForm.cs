using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZedGraph;

namespace SECMGUI
{
    /// <summary>
    /// MDI child that draws several saved files of one technique as curves in one chart. Each
    /// file gives one curve (and one WE2 curve where the FormConfig has a Y2 axis), named after
    /// the file; the parameter lines of the first file stand beside the chart.
    /// </summary>
    public partial class OverlayForm : Form
    {
        private string tech = "";
        private FormConfig fc = new FormConfig();
        private List<string> name_list = new List<string>();
        private List<PointPairList> curve_list = new List<PointPairList>();
        private List<PointPairList> curve_we2_list = new List<PointPairList>();

        public OverlayForm()
        {
            InitializeComponent();
        }

        public void setTech(string t)
        {
            tech = t;
        }

        public string getTech()
        {
            return tech;
        }

        public void set_fc(FormConfig f)
        {
            fc = f;
        }

        public FormConfig getFC()
        {
            return fc;
        }

        public void setLable(string s)
        {
            label1.Text = label1.Text + s + "\r\n\r\n";
        }

        public void set_name_list(List<string> l)
        {
            name_list = new List<string>(l);
        }

        public void add_file_names(List<string> l)
        {
            name_list.AddRange(l);
        }

        /// <summary>
        /// Appends the curves; a Control hands over the curves of the files it has just loaded.
        /// </summary>
        public void add_curve(List<PointPairList> l)
        {
            curve_list.AddRange(l);
        }

        public void add_curve_we2(List<PointPairList> l)
        {
            curve_we2_list.AddRange(l);
        }

        public void NewOverlay()
        {
            curve_list.Add(new PointPairList());
        }

        public void NewOverlay2()
        {
            curve_we2_list.Add(new PointPairList());
        }

        public void addOverlayPoint(float x, float y)
        {
            curve_list[curve_list.Count - 1].Add(x, y);
        }

        public void addOverlayPoint2(float x, float y)
        {
            curve_we2_list[curve_we2_list.Count - 1].Add(x, y);
        }

        /// <summary>
        /// Draws every curve held so far, each in its own colour.
        /// </summary>
        public void overlay()
        {
            GraphPane pane = zedGraphControl1.GraphPane;
            pane.Title.Text = fc.getTitle();
            pane.XAxis.Title.Text = fc.getXAxis();
            pane.YAxis.Title.Text = fc.getYAxis();
            pane.XAxis.MajorGrid.IsVisible = true;
            pane.YAxis.MajorGrid.IsVisible = true;
            pane.Y2Axis.IsVisible = fc.getIsY2();
            pane.Y2Axis.Title.Text = fc.getY2Axis();
            pane.CurveList.Clear();
            for (int i = 0; i < curve_list.Count; i++)
            {
                LineItem curve = pane.AddCurve(curve_name(i), curve_list[i], ALLConfig.getColor(), SymbolType.None);
                curve.Symbol.Size = 0.25F;
            }
            for (int i = 0; i < curve_we2_list.Count; i++)
            {
                LineItem curve = pane.AddCurve(curve_name(i) + " WE2", curve_we2_list[i], ALLConfig.getColor(), SymbolType.None);
                curve.IsY2Axis = fc.getIsY2();
                curve.Symbol.Size = 0.25F;
            }
            zedGraphControl1.AxisChange();
            zedGraphControl1.Refresh();
        }

        private string curve_name(int i)
        {
            if (i < name_list.Count)
            {
                return Path.GetFileName(name_list[i]);
            }
            return "";
        }

        private void OverlayForm_Resize(object sender, EventArgs e)
        {
            zedGraphControl1.Size = new Size((int)(this.ClientRectangle.Width * 0.75), this.ClientRectangle.Height);
            label1.Left = zedGraphControl1.Right + 5;
            label1.Width = (int)(this.ClientRectangle.Width * 0.25) - 5;
            label1.Height = this.ClientRectangle.Height;
        }
    }
}
