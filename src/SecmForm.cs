/*
 * Plots experiment data in a window with ZedGraph: one main graph, a second graph that is hidden
 * until the impedance layout shows it, a parameter label on the right and a status line below.
 * Callers push points through the addPoint families, which store every point in raw lists and may
 * also pass it through one of two thinning filters. The CreateGraph variants then choose which
 * lists the main curves draw, and refresh_zedgraph recomputes axes and repaints. Peak search
 * copies list1 into arrays for JALVAREX routines, turns their results into red tangent polylines
 * and label text, and SaveExperiment and loadGraph move data through the static SaveLoadConfig.
 * One CreateGraph variant must run before addPoint2, addPointTime2, setStatus or SaveExperiment,
 * because these read FC.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using ZedGraph;
using JALVAREX;



namespace SECMGUI
{
    /// <summary>
    /// A form that implements IForm; its shared state is the point lists below, the cached axis
    /// scale, the label text and the counter used by setLable_old and setLable_for_we2.
    /// </summary>
    public class SecmForm : Form, IForm
    {
        /// <summary>
        /// Cached by init from the main pane: the chart rectangle size and the axis ranges, from
        /// which kx and bx turn a data x into a screen x; ky and by are computed alongside.
        /// </summary>
        private float heightRect;
        private float widthRect;
        private double xmin;
        private double xmax;
        private double kx;
        private double bx;
        private double ymin;
        private double ymax;
        private double ky;
        private double by;
        private int listcount;
        /// <summary>
        /// Set by the first set_peak_label call, so later peak searches replace the peak text
        /// instead of appending more of it.
        /// </summary>
        private bool is_find_peak = false;
        private System.ComponentModel.IContainer components;
        private ZedGraph.ZedGraphControl zedGraphControl1;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ZedGraph.ZedGraphControl zedGraphControl2;
        private int num_for_filter;
        private FormConfig FC;
        private ExpControl exp_control;
        private TechData td;
        private double ax;
        private double az;
        private double ay;
        private bool isRunning;
        private bool isSaved;
        private int count;
        private is_enable_close is_close;
        /// <summary>
        /// Screen-space pairs for the column filter, always added two at a time: the first of each
        /// pair holds the column's highest y and the second its lowest, with indices that line up
        /// with young2_filter_list.
        /// </summary>
        List<pair> young2_filter_screen = new List<pair>();
        List<pair> young2_filter_screen2 = new List<pair>();
        /// <summary>
        /// Data-space points drawn by CreateGraph2, kept at the same indices as the screen pairs
        /// above.
        /// </summary>
        PointPairList young2_filter_list = new PointPairList();
        PointPairList young2_filter_list2 = new PointPairList();
        /// <summary>
        /// Label text saved just before the first peak report, so repeated reports can rebuild the
        /// label as this text plus the new peak block.
        /// </summary>
        private string lable_all_para = "";
        /// <summary>
        /// One polyline per peak found by the latest search, with three points for guess mode and
        /// four for singular mode.
        /// </summary>
        private List<PointPairList> Tangent=new List<PointPairList>();
        /// <summary>
        /// Vertical distance between the two tangent lines for each singular peak kept, in the same
        /// order as the singular entries in Tangent.
        /// </summary>
        private List<double> height_list = new List<double>();
        private PeakDefault peak_data = new PeakDefault();

        public delegate bool is_enable_close();

        /// <summary>
        /// Curve style shared by the CreateGraph variants and the tangent drawing: tiny symbols,
        /// none by default, with lines shown.
        /// </summary>
        private float size = 0.25F;
        private ZedGraph.SymbolType type = SymbolType.None;
        private bool IsLine = true;
        private string tech="";
        private List<string> paraList = new List<string>();
        private List<float> ValueList = new List<float>();

        /// <summary>
        /// Raw primary series, which gets every point added through addPoint, addPointTime,
        /// addPointIMP and add_list1; peak search and saving read it.
        /// </summary>
        PointPairList list1 = new PointPairList();
        /// <summary>
        /// Screen coordinates of each point kept in filtered, searched by findXY to reject near
        /// duplicates.
        /// </summary>
        List<pair> screen = new List<pair>();
        PointPairList filtered = new PointPairList();

        List<pair> screen2 = new List<pair>();
        PointPairList filtered2 = new PointPairList();

        /// <summary>
        /// Raw second series, used for the Y2 curve and by the DDPA subtraction on load; list3
        /// feeds the second graph built by CreateGraphToIMP_2.
        /// </summary>
        PointPairList list2 = new PointPairList();
        PointPairList list3 = new PointPairList();

        /// <summary>
        /// Points kept only for saving, and stored in SaveLoadConfig just for the IMP, IMPT and
        /// IMPP techniques.
        /// </summary>
        PointPairList list_for_imp = new PointPairList();


        /// <summary>
        /// Reads the current chart rectangle and axis ranges, so each conversion uses the scale on
        /// screen at that moment. Example: height 400 and x range 2 to 4 give kx = 200 and bx =
        /// -400, so x = 3 maps to 200.
        /// </summary>
        private void init()
        {
            heightRect=zedGraphControl1.GraphPane.Chart.Rect.Height;
            widthRect=zedGraphControl1.GraphPane.Chart.Rect.Width;
           
            xmin=zedGraphControl1.GraphPane.XAxis.Scale.Min;
            xmax=zedGraphControl1.GraphPane.XAxis.Scale.Max;
            kx = heightRect / (xmax - xmin);
            bx = -kx * xmin;

            ymin=zedGraphControl1.GraphPane.YAxis.Scale.Min;
            ymax=zedGraphControl1.GraphPane.YAxis.Scale.Max;
            ky = widthRect / (ymax - ymin);
            by = -ky * ymin;
        }


        /// <summary>
        /// Only x is scaled, through kx and bx; y is passed through unchanged, so the column filter
        /// compares x in screen units and y in data units.
        /// </summary>
        private void pixelizate(double x,double y,ref double x_screen,ref double y_screen)
        {

            x_screen = kx * x + bx;
            y_screen = y;

        }
        /// <summary>
        /// Column filter for the primary series: it refreshes the scale, maps x to the screen and
        /// then merges the point into the current column or opens a new one, with a column width of
        /// 0.2 screen units.
        /// </summary>
        private void young2_filter(double x,double y)
        {
            double x_screen=0;
            double y_screen=0;
            init();
            pixelizate(x, y, ref x_screen, ref y_screen);
            update_screen_space_or_ignore(x_screen,y_screen,0.2f);

        }

        /// <summary>
        /// A point whose screen x lies within the threshold of the last pair's stored x joins that
        /// pair's column; otherwise a new pair is opened. Because pairs are added two at a time, a
        /// non-empty list holds at least two entries, so num-1 is a valid index. The stored x stays
        /// the first one in the column, so a column spans at most the threshold from its first
        /// point. Example: (10, 5) opens [5,5]; (10.1, 8) raises the top to 8; (10.15, 2) lowers
        /// the bottom to 2; and 10.3 opens a new pair.
        /// </summary>
        private void update_screen_space_or_ignore(double s_x,double s_y,double threshold)
        {
            bool is_the_same_s_x = false;
            int number=young2_filter_screen.Count;
            if (number > 0)
            {
                int num = number-1;
                if (Math.Abs(young2_filter_screen[num].x - s_x) < threshold)
                {
                    is_the_same_s_x = true;
                    double y1 = young2_filter_screen[num-1].y;
                    double y2 = young2_filter_screen[num].y;
                    // A new maximum replaces the pair's upper entry, and the matching data point
                    // also moves to the latest x.
                    if (s_y > y1)
                    {
                        young2_filter_screen[num-1].y = s_y;
                        inverse_pixelizate(s_x,s_y,num-1);
                    }
                    // Both checks can fire on one point, for instance for the second point of a
                    // column, which is above the first pair's y and equal to it.
                    if (s_y < y2)
                    {
                        young2_filter_screen[num].y = s_y;
                        inverse_pixelizate(s_x,s_y,num);
                    }
                }
            }
            if (!is_the_same_s_x)
            {
                // Adding to the data list before the screen list keeps the two lists the same
                // length, so the indices passed later keep pointing at matching entries.
                inverse_pixelizate(s_x, s_y, -1);
                young2_filter_screen.Add(new pair(s_x,s_y));
                young2_filter_screen.Add(new pair(s_x, s_y));
            }
        }

        /// <summary>
        /// Undoes pixelizate with the kx and bx cached by the same call's init, so x comes back as
        /// the value given. An index of -1 means a new column and adds two identical points; any
        /// other index overwrites that point.
        /// </summary>
        private void inverse_pixelizate(double s_x,double s_y,int i)
        {
            double x=0;
            double y=0;
            x=(s_x-bx)/kx;
            y=s_y;
            if (i != -1)
            {
                young2_filter_list[i].X = x;
                young2_filter_list[i].Y = y;
            }
            else
            {
                young2_filter_list.Add(new PointPair(x, y));
                young2_filter_list.Add(new PointPair(x, y));
            }

        }

        /// <summary>
        /// Same column filter as young2_filter, feeding the second series' lists,
        /// young2_filter_screen2 and young2_filter_list2.
        /// </summary>
        private void young2_filter2(double x, double y)
        {
            double x_screen = 0;
            double y_screen = 0;
            init();
            pixelizate(x, y, ref x_screen, ref y_screen);
            update_screen_space_or_ignore2(x_screen, y_screen, 0.2f);

        }
        /// <summary>
        /// Copy of update_screen_space_or_ignore that works on the second-series lists; the same
        /// pairing rule and index rule hold.
        /// </summary>
        private void update_screen_space_or_ignore2(double s_x, double s_y, double threshold)
        {
            bool is_the_same_s_x = false;
            int number = young2_filter_screen2.Count;
            if (number > 0)
            {
                int num = number - 1;
                if (Math.Abs(young2_filter_screen2[num].x - s_x) < threshold)
                {
                    is_the_same_s_x = true;
                    double y1 = young2_filter_screen2[num - 1].y;
                    double y2 = young2_filter_screen2[num].y;
                    if (s_y > y1)
                    {
                        young2_filter_screen2[num - 1].y = s_y;
                        inverse_pixelizate2(s_x, s_y, num - 1);
                    }
                    if (s_y < y2)
                    {
                        young2_filter_screen2[num].y = s_y;
                        inverse_pixelizate2(s_x, s_y, num);
                    }
                }
            }
            if (!is_the_same_s_x)
            {
                inverse_pixelizate2(s_x, s_y, -1);
                young2_filter_screen2.Add(new pair(s_x, s_y));
                young2_filter_screen2.Add(new pair(s_x, s_y));
            }
        }

        /// <summary>
        /// Copy of inverse_pixelizate that writes into young2_filter_list2.
        /// </summary>
        private void inverse_pixelizate2(double s_x, double s_y, int i)
        {
            double x = 0;
            double y = 0;
            x = (s_x - bx) / kx;
            y = s_y;
            if (i != -1)
            {
                young2_filter_list2[i].X = x;
                young2_filter_list2[i].Y = y;
            }
            else
            {
                young2_filter_list2.Add(new PointPair(x, y));
                young2_filter_list2.Add(new PointPair(x, y));
            }
        }

        //new item
        public void addPointTime(double x, double y)
        {
            // ax and ay keep the latest point for the status line written by refresh_zedgraph.
            ax = x;
            ay = y;
            list1.Add(x, y);
            young2_filter(x,y);
        }

        public void addPointTime2(double x, double y)
        {
            // Points for the second series are dropped unless the current FormConfig has Y2 turned
            // on; FC must already be set by a CreateGraph call.
            if (FC.getIsY2())
            {
                az = y;
                list2.Add(x, y);
                young2_filter2(x,y);
            }
        }

        // found peak
        public void set_peak(PeakDefault peak)
        {
            peak_data = peak;
            // The same settings are passed on to the experiment control, so both objects hold the
            // same peak mode and report flags.
            exp_control.set_peak(peak);
        }
        public void peak()
        {
            // The enum is cast to int, so any other mode value falls through and no search is
            // done.
            switch ((int)peak_data.peak_mode)
            {
                case 0://don't search peak
                    break;
                case 1:// using guess list search peak
                    find_guess_peak();
                    break;
                case 2:// using singular search peak
                    find_s_peak();
                    break;
            }
        }
        /// <summary>
        /// Copies list1 into plain arrays for the library call. The output arrays are as long as
        /// the input, and slots the routine does not fill stay zero, which guess_peak uses to skip
        /// empty groups. The numeric arguments are passed to the routine exactly as written.
        /// </summary>
        public void find_guess_peak()
        {
            double[] xlist = new double[list1.Count];
            double[] ylist = new double[list1.Count];
            double[] peak_x = new double[xlist.Length];
            double[] peak_y = new double[xlist.Length];
            double threshold = 0.00001;
            for (int i = 0; i < list1.Count; i++)
            {
                xlist[i] = list1[i].X;
                ylist[i] = list1[i].Y;
            }
            Tangent.Clear();
            JALVAREX.find_guess_peak found_method = new JALVAREX.find_guess_peak();
            found_method.find_peak(xlist, ylist, 10, 0.003, 15, 0.00004, threshold, ref peak_x, ref peak_y);
            guess_peak(peak_x,peak_y);
            set_label_guess_peak(peak_x,peak_y);
        }
        /// <summary>
        /// Singular-mode search: both output arrays and the half-value array are sized to the
        /// input, and height_list is cleared so the label lists only this search's peaks.
        /// </summary>
        public void find_s_peak()
        {
            Tangent.Clear();
            height_list.Clear();
            double[] xlist = new double[list1.Count];
            double[] ylist = new double[list1.Count];
            double[] peak_x = new double[xlist.Length];
            double[] peak_y = new double[xlist.Length];
            double[] half_peak_y = new double[xlist.Length];
            for (int i = 0; i < list1.Count; i++)
            {
                xlist[i] = list1[i].X;
                ylist[i] = list1[i].Y;
            }
            Tangent.Clear();
            JALVAREX.find_s_peak found_method = new JALVAREX.find_s_peak();
            found_method.find_peak(xlist, ylist, ref peak_x, ref peak_y, ref half_peak_y);
            s_peak(peak_x, peak_y, half_peak_y);
            set_label_s_peak(half_peak_y);
        }
        /// <summary>
        /// Reads the results in groups of three. A group is skipped when its second x is zero.
        /// Index i+1 gives an anchor point, x at i+2 is used as a slope, and i gives the peak, so
        /// the polyline runs from the anchor along that line to the peak's x and then vertically to
        /// the peak. Example: anchor (0.1, 1e-6), slope 2e-6 and peak x 0.3 give y = 2e-6*0.3 +
        /// 1e-6 - 2e-6*0.1 = 1.4e-6.
        /// </summary>
        private void guess_peak(double[] peak_x, double[] peak_y)
        {
            PointPairList peak_list;
            for (int i = 0; i + 2 < peak_x.Length; i+=3)
            {
                if (peak_x[i+1] != 0)
                {
                    peak_list = new PointPairList();
                    double peak_x_i_1 = peak_x[i + 1];
                    double peak_y_i_1 = peak_y[i + 1];
                    double peak_x_i_2 = peak_x[i + 2];
                    
                    double peak_x_i = peak_x[i];
                    double peak_y_i = peak_y[i];

                    double x = peak_x_i;
                    double y = peak_x_i_2 * x + peak_y_i_1 - peak_x_i_2 * peak_x_i_1;
                    peak_list.Add(peak_x_i_1,peak_y_i_1);
                    peak_list.Add(x,y);
                    peak_list.Add(peak_x_i, peak_y_i);
                    Tangent.Add(peak_list);
                }
            }
            draw_guess_peak();
        }
        /// <summary>
        /// Reads groups of four, keeping a group only if x at i+1 and x at i+3 are both non-zero.
        /// Both tangent lines are evaluated at the first half-value of the group (half index i/2):
        /// one through the start point with slope x[i+1], the other through the high point with
        /// slope x[i+3]. Example: start (0.1, 1e-6) with slope 1e-6, high (0.4, 5e-6) with slope
        /// 1e-5 and half value 0.3 give y1 = 1.2e-6, y2 = 4e-6 and height 2.8e-6.
        /// </summary>
        private void s_peak(double[] peak_x, double[] peak_y, double[] peak_half)
        {
            PointPairList peak_list;
            for (int i = 0; i + 3 < peak_x.Length; i += 4)
            {
                if (peak_x[i + 1] != 0 && peak_x[i + 3] != 0)
                {
                    peak_list = new PointPairList();
                    double peak_x_start = peak_x[i];
                    double peak_y_start = peak_y[i];
                    double peak_x_low=peak_x[i+1];
                    double peak_half_first=peak_half[i/2];
                    double peak_half_second = peak_half[i / 2+1];
                    double peak_x_high=peak_x[i+2];
                    double peak_y_high=peak_y[i+2];
                    double peak_x_end = peak_x[i + 3];
                    double x1 = peak_half_first;
                    double y1 = peak_x_low*x1+peak_y_start-peak_x_low*peak_x_start;
                    double x2=peak_half_first;
                    double y2=peak_x_end*x2+peak_y_high-peak_x_end*peak_x_high;
                    peak_list.Add(peak_x_start,peak_y_start);
                    peak_list.Add(x1,y1);
                    peak_list.Add(x2,y2);
                    peak_list.Add(peak_x_high,peak_y_high);
                    // The two middle points share one x, so the polyline's middle is a vertical
                    // segment whose length is this height, which the label reports as iw.
                    double height = y2 - y1;
                    height_list.Add(height);
                    Tangent.Add(peak_list);
                }
            }
            draw_s_peak();
        }
        /// <summary>
        /// Adds one red curve per tangent polyline on top of the curves already on the main pane;
        /// the pane is not cleared here.
        /// </summary>
        private void draw_guess_peak()
        {
            GraphPane pane = zedGraphControl1.GraphPane;
            for (int i = 0; i < Tangent.Count; i++)
            {
                LineItem curve = pane.AddCurve("", Tangent[i], Color.Red, SymbolType.None);
                curve.Line.IsVisible = IsLine;
                curve.Symbol.Size = size;
            }
            zedGraphControl1.Refresh();
        }
        private void draw_s_peak()
        {
            GraphPane pane = zedGraphControl1.GraphPane;
            for (int i = 0; i < Tangent.Count; i++)
            {
                LineItem curve = pane.AddCurve("", Tangent[i], Color.Red, SymbolType.None);
                curve.Line.IsVisible = IsLine;
                curve.Symbol.Size = size;
            }
            zedGraphControl1.Refresh();
        }

        /// <summary>
        /// Builds one text block per kept triple, numbered i/3+1 so the numbers follow the result
        /// slots even when groups are skipped. Ep and ip print only when their report flag equals
        /// zero; otherwise the lines stay empty.
        /// </summary>
        private void set_label_guess_peak(double[] peak_x, double[] peak_y)
        {
            string peak_parameter = "";
            for (int i = 0; i + 2 < peak_x.Length; i += 3)
            {
                
                if (peak_x[i+1] != 0)
                {
                    string peak_num = "Segment " + (i /3+1);
                    string peak_x_place = "";
                    string peak_y_place = "";
                    if (peak_data.is_repeort_peak_e == 0)
                    {
                        peak_x_place = "Ep = " + peak_x[i] + "V";
                    }
                    if (peak_data.is_repeort_peak_i == 0)
                    {
                        peak_y_place = "ip = " + peak_y[i] + "A";
                    }
                    peak_parameter = peak_parameter + "\n" + peak_num + "\n" + peak_x_place + "\n" + peak_y_place + "\n";
                }
            }
            set_peak_label(peak_parameter);
        }

        /// <summary>
        /// One block per measured height. Ew is read from peak_half at i*2, and Ew and iw print
        /// only when the half-peak report flag equals zero.
        /// </summary>
        private void set_label_s_peak(double[] peak_half)
        {
            string peak_parameter = "";
            for (int i = 0; i < height_list.Count; i ++)
            {
                string peak_num = "Segment " + (i + 1);
                string peak_x_place = "";
                string peak_y_place = "";
                if (peak_data.is_repeort_halfpeak_e == 0)
                {
                    peak_x_place = "Ew = " + peak_half[i*2] + "V";
                    peak_y_place = "iw = " + height_list[i] + "A";

                }
                peak_parameter = peak_parameter + "\n" + peak_num + "\n" + peak_x_place + "\n" + peak_y_place + "\n";
            }
            set_peak_label(peak_parameter);
        }
        /// <summary>
        /// The first call saves the label as it is and appends through setLable, which adds a blank
        /// line; later calls rebuild the label from the saved text, so each new search replaces the
        /// previous peak text.
        /// </summary>
        private void set_peak_label(string s)
        {
            if (!is_find_peak)
            {
                lable_all_para = label1.Text;
                 setLable(s);
                 is_find_peak = true;
            }
            else
            {
               label1.Text = lable_all_para + s;
            }
        }

        /// <summary>
        /// Standard disposal: the designer container is disposed only on an explicit Dispose, never
        /// from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.zedGraphControl2 = new ZedGraph.ZedGraphControl();
            this.SuspendLayout();
            // 
            // zedGraphControl1
            // 
            this.zedGraphControl1.Location = new System.Drawing.Point(0, -1);
            this.zedGraphControl1.Margin = new System.Windows.Forms.Padding(5);
            this.zedGraphControl1.Name = "zedGraphControl1";
            this.zedGraphControl1.ScrollGrace = 0;
            this.zedGraphControl1.ScrollMaxX = 0;
            this.zedGraphControl1.ScrollMaxY = 0;
            this.zedGraphControl1.ScrollMaxY2 = 0;
            this.zedGraphControl1.ScrollMinX = 0;
            this.zedGraphControl1.ScrollMinY = 0;
            this.zedGraphControl1.ScrollMinY2 = 0;
            this.zedGraphControl1.Size = new System.Drawing.Size(940, 537);
            this.zedGraphControl1.TabIndex = 0;
            this.zedGraphControl1.Load += new System.EventHandler(this.zedGraphControl1_Load);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.label1.Location = new System.Drawing.Point(948, 11);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(359, 495);
            this.label1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(-3, 541);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(493, 15);
            this.label2.TabIndex = 2;
            // 
            // zedGraphControl2
            // 
            this.zedGraphControl2.Location = new System.Drawing.Point(949, 331);
            this.zedGraphControl2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.zedGraphControl2.Name = "zedGraphControl2";
            this.zedGraphControl2.ScrollGrace = 0;
            this.zedGraphControl2.ScrollMaxX = 0;
            this.zedGraphControl2.ScrollMaxY = 0;
            this.zedGraphControl2.ScrollMaxY2 = 0;
            this.zedGraphControl2.ScrollMinX = 0;
            this.zedGraphControl2.ScrollMinY = 0;
            this.zedGraphControl2.ScrollMinY2 = 0;
            this.zedGraphControl2.Size = new System.Drawing.Size(375, 185);
            this.zedGraphControl2.TabIndex = 3;
            this.zedGraphControl2.Visible = false;
            // 
            // SecmForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1323, 560);
            this.Controls.Add(this.zedGraphControl2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.zedGraphControl1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SecmForm";
            this.Text = "SecmForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SecmForm_FormClosing);
            this.Load += new System.EventHandler(this.SecmForm_Load);
            this.Resize += new System.EventHandler(this.SecmForm_Resize);
            this.ResumeLayout(false);

        }
        #endregion


        public SecmForm()
        {
            // Builds the designer controls and hooks Load, Resize and FormClosing; graph content
            // comes later from a CreateGraph call.
            InitializeComponent();
        }

        /// <summary>
        /// Plain running flag, which is only stored and returned here.
        /// </summary>
        public void setRun(bool aRunning)
        {
            isRunning = aRunning;    
        }
        
        public bool getRun()
        {
            return isRunning;
        }

        /// <summary>
        /// Plain saved flag, which is only stored and returned here.
        /// </summary>
        public void setSaved(bool aSave)
        {
            isSaved = aSave;
        }

        public bool getSave()
        {
            return isSaved;
        }

        /// <summary>
        /// Stores the delegate passed in for later use.
        /// </summary>
        public void set_close_delegate(is_enable_close close_object)
        {
            is_close = close_object;
        }


        /// <summary>
        /// Reads the currently selected technique, keeps it in td for the status line and saving,
        /// and replaces the whole label with the technique header, so text added earlier is lost.
        /// </summary>
        public void setTech()
        {
            td = TechSetting.getTechData();
            tech = TechSetting.getTechData().GetTechName();
            label1.Text = "\r\n\r\nTechnique :" + td.GetTech() + "\r\n\r\n";           
        }


        private void zedGraphControl1_Load(object sender, EventArgs e)
        {
            ResizeForm();
        }

        /// <summary>
        /// Gives the main graph 75% of the client width and the client height minus 50, and puts
        /// label1 to its right, 1% of the form width away. Example: a 1000x600 client gives a
        /// 750x550 graph. With the second graph visible, the main graph becomes 550/2-20 = 255 high
        /// and the second graph, equally high, sits 10 pixels below it.
        /// </summary>
        private void ResizeForm()
        {
            zedGraphControl1.Size = new Size((int)(this.ClientRectangle.Width * 0.75), this.ClientRectangle.Height - 50);

            label1.Top = zedGraphControl1.Top;
            label1.Left = (int)(zedGraphControl1.Right + this.Width * 0.01);
            label1.Width = (int)(this.ClientRectangle.Width * 0.25);
            label1.Height = this.ClientRectangle.Height;

            label2.Left = zedGraphControl1.Left;
            label2.Top = zedGraphControl1.Bottom;
            if (zedGraphControl2.Visible)
            {
                zedGraphControl1.Height = zedGraphControl1.Height / 2 - 20;
                zedGraphControl2.Height = zedGraphControl1.Height;
                zedGraphControl2.Left = zedGraphControl1.Left;
                zedGraphControl2.Top = zedGraphControl1.Bottom + 10;
                zedGraphControl2.Width = zedGraphControl1.Width;
                
            }
            label2.Top = this.Height-80;
        }

        private void SecmForm_Resize(object sender, EventArgs e)
        {
            ResizeForm();
        }

        #region plot
        /// <summary>
        /// Resets the main pane's titles and applies the shared style: light grid lines, tic marks
        /// inside the chart, grey text, and a legend and outer border whose colours have zero
        /// alpha, which hides them.
        /// </summary>
        private void InitForm()
        {
            GraphPane pane = zedGraphControl1.GraphPane;
            pane.Title.Text = "";                    
            pane.XAxis.Title.Text = "";
            pane.YAxis.Title.Text = "";

            pane.XAxis.MajorGrid.IsVisible = true;
            pane.YAxis.MajorGrid.IsVisible = true;

            pane.XAxis.MajorGrid.Color = Color.LightGray;
            pane.YAxis.MajorGrid.Color = Color.LightGray;
            pane.XAxis.MajorGrid.IsZeroLine = false;
            pane.YAxis.MajorGrid.IsZeroLine = false;
            pane.Y2Axis.MajorGrid.IsZeroLine = false;

            pane.XAxis.MajorTic.IsOutside = false;
            pane.YAxis.MajorTic.IsOutside = false;
            pane.XAxis.MinorTic.IsOutside = false;
            pane.YAxis.MinorTic.IsOutside = false;

            pane.Legend.FontSpec.FontColor = Color.FromArgb(255, 100, 100, 100);
            pane.Legend.Border.Color = Color.FromArgb(0, 255, 255, 255);
            pane.Legend.Fill = new Fill(Color.FromArgb(0, 255, 255, 255), Color.FromArgb(0, 255, 255, 255), 0F);

            pane.Title.FontSpec.FontColor = Color.FromArgb(255, 100, 100, 100);
            pane.XAxis.Scale.FontSpec.FontColor = Color.FromArgb(255, 100, 100, 100);
            pane.XAxis.Title.FontSpec.FontColor = Color.FromArgb(255, 100, 100, 100);
            pane.YAxis.Scale.FontSpec.FontColor = Color.FromArgb(255, 100, 100, 100);
            pane.YAxis.Title.FontSpec.FontColor = Color.FromArgb(255, 100, 100, 100);
            pane.Y2Axis.Scale.FontSpec.FontColor = Color.FromArgb(255, 100, 100, 100);
            pane.Y2Axis.Title.FontSpec.FontColor = Color.FromArgb(255, 100, 100, 100);

            pane.Chart.Border.Color = Color.FromArgb(255, 178, 214, 217);
            pane.XAxis.MajorGrid.Color = Color.FromArgb(255,178,214,217);
            pane.YAxis.MajorGrid.Color = Color.FromArgb(255, 178, 214, 217);
            pane.XAxis.MajorTic.Color = Color.FromArgb(255, 178, 214, 217);
            pane.YAxis.MajorTic.Color = Color.FromArgb(255, 178, 214, 217);
            pane.XAxis.MinorTic.Color = Color.FromArgb(255, 178, 214, 217);
            pane.YAxis.MinorTic.Color = Color.FromArgb(255, 178, 214, 217);

            pane.Border.Color = Color.FromArgb(0, 255, 255, 255);
        }


        /// <summary>
        /// Live-plot layout: the main pane shows the distance-filtered lists, with the second
        /// series on the Y2 axis when FormConfig asks for it. Storing Fc here is what addPoint2 and
        /// setStatus read later.
        /// </summary>
        public void CreateGraph(FormConfig Fc)
        {
            FC = Fc;
            InitForm();
            GraphPane pane = zedGraphControl1.GraphPane;
            pane.Title.Text = Fc.getTitle();
            pane.XAxis.Title.Text = Fc.getXAxis();
            pane.YAxis.Title.Text = Fc.getYAxis();            
            if (Fc.getIsY2())
            {
                pane.Y2Axis.Title.Text = Fc.getY2Axis();
                pane.Y2Axis.IsVisible = Fc.getIsY2();
                pane.Y2Axis.MinorTic.IsOutside = false;
                pane.Y2Axis.MajorTic.IsOutside = false;
            }
            // Curves from any earlier layout, tangent lines included, are removed before the new
            // curves are added.
            pane.CurveList.Clear();

            LineItem curve = pane.AddCurve(Fc.getYresult(), filtered, Color.Green, type);
            curve.Line.IsVisible = IsLine;
            curve.Symbol.Size = size;
            if (Fc.getIsY2())
            {
                curve = pane.AddCurve(Fc.getY2result(), filtered2, Color.Red, type);
                curve.IsY2Axis = true;                
            }
            // When Y2 is on these two lines style the Y2 curve; otherwise they restyle the first
            // curve again.
            curve.Line.IsVisible = IsLine;
            curve.Symbol.Size = size;

            zedGraphControl1.AxisChange();
            zedGraphControl1.Refresh();            
        }

        /// <summary>
        /// Same as CreateGraph, but the curves draw the column-filtered lists. When
        /// GlobalParameter.Xmax is positive, as after loading data with positive x, the x range is
        /// fixed from 0 to that value.
        /// </summary>
        public void CreateGraph2(FormConfig Fc)
        {
            FC = Fc;
            InitForm();
            GraphPane pane = zedGraphControl1.GraphPane;
            pane.Title.Text = Fc.getTitle();
            pane.XAxis.Title.Text = Fc.getXAxis();
            pane.YAxis.Title.Text = Fc.getYAxis();

            if (GlobalParameter.Xmax > 0)
            {
                pane.XAxis.Scale.Max = GlobalParameter.Xmax;
                pane.XAxis.Scale.Min = 0;
            }
            
            if (Fc.getIsY2())
            {
                pane.Y2Axis.Title.Text = Fc.getY2Axis();
                pane.Y2Axis.IsVisible = Fc.getIsY2();
                pane.Y2Axis.MinorTic.IsOutside = false;
                pane.Y2Axis.MajorTic.IsOutside = false;
            }
            pane.CurveList.Clear();

            LineItem curve = pane.AddCurve(Fc.getYresult(), young2_filter_list, Color.Green, type);
            curve.Line.IsVisible = IsLine;
            curve.Symbol.Size = size;
            if (Fc.getIsY2())
            {
                curve = pane.AddCurve(Fc.getY2result(), young2_filter_list2, Color.Red, type);
                curve.IsY2Axis = true;
            }
            curve.Line.IsVisible = IsLine;
            curve.Symbol.Size = size;

            zedGraphControl1.AxisChange();
            zedGraphControl1.Refresh();
        }

        /// <summary>
        /// Same layout, drawing the raw list1 and list2 with no thinning; DataProc rebuilds the
        /// graph through this after replacing Y values.
        /// </summary>
        public void CreateGraphDataProc(FormConfig Fc)
        {
            FC = Fc;
            InitForm();
            GraphPane pane = zedGraphControl1.GraphPane;
            pane.Title.Text = Fc.getTitle();
            pane.XAxis.Title.Text = Fc.getXAxis();
            pane.YAxis.Title.Text = Fc.getYAxis();
            if (Fc.getIsY2())
            {
                pane.Y2Axis.Title.Text = Fc.getY2Axis();
                pane.Y2Axis.IsVisible = Fc.getIsY2();
                pane.Y2Axis.MinorTic.IsOutside = false;
                pane.Y2Axis.MajorTic.IsOutside = false;
            }
            pane.CurveList.Clear();

            LineItem curve = pane.AddCurve(Fc.getYresult(), list1, Color.Green, type);
            curve.Line.IsVisible = IsLine;
            curve.Symbol.Size = size;
            if (Fc.getIsY2())
            {
                curve = pane.AddCurve(Fc.getY2result(), list2, Color.Red, type);
                curve.IsY2Axis = true;
            }
            curve.Line.IsVisible = IsLine;
            curve.Symbol.Size = size;

            zedGraphControl1.AxisChange();
            zedGraphControl1.Refresh();
        }

        /// <summary>
        /// Impedance layout: raw lists shown as size-8 diamonds with no lines. The Y axis is always
        /// made logarithmic and the X axis only when IsLog is true, so Y values at or below zero
        /// cannot be placed.
        /// </summary>
        public void CreateGraphToIMP(FormConfig Fc, bool IsLog)
        {
            FC = Fc;
            InitForm();
            GraphPane pane = zedGraphControl1.GraphPane;
            pane.Title.Text = Fc.getTitle();
            pane.XAxis.Title.Text = Fc.getXAxis();
            pane.YAxis.Title.Text = Fc.getYAxis();
            if (Fc.getIsY2())
            {
                pane.Y2Axis.Title.Text = Fc.getY2Axis();
                pane.Y2Axis.IsVisible = Fc.getIsY2();
                pane.Y2Axis.MinorTic.IsOutside = false;
                pane.Y2Axis.MajorTic.IsOutside = false;
            }
            pane.CurveList.Clear();

            LineItem curve = pane.AddCurve(Fc.getYresult(), list1, Color.Green, SymbolType.Diamond);
            curve.Line.IsVisible = false;
            curve.Symbol.Size = 8;
            if (Fc.getIsY2())
            {
                curve = pane.AddCurve(Fc.getY2result(), list2, Color.Red, SymbolType.Diamond);
                curve.IsY2Axis = true;
            }
            curve.Line.IsVisible = false;
            pane.YAxis.Type = AxisType.Log;
            curve.Symbol.Size = 8;
            if(IsLog)
            {
                pane.XAxis.Type = AxisType.Log;
            }
            

            zedGraphControl1.AxisChange();
            zedGraphControl1.Refresh();
        }

        /// <summary>
        /// Fixes the form at 1024x800 and splits the area so the second graph, holding list3 as
        /// diamonds, sits under a shortened main graph, 10 pixels below it. The height arithmetic
        /// matches the visible branch of ResizeForm, so a later resize keeps the same split.
        /// </summary>
        public void CreateGraphToIMP_2(FormConfig Fc)
        {
            this.Width = 1024;
            this.Height = 800;
            
            FC = Fc;
            zedGraphControl1.Height = zedGraphControl1.Height / 2 - 20;
            zedGraphControl2.Height = zedGraphControl1.Height;
            zedGraphControl2.Left = zedGraphControl1.Left;
            zedGraphControl2.Top = zedGraphControl1.Bottom + 10;
            zedGraphControl2.Width = zedGraphControl1.Width;                  
            zedGraphControl2.Visible = true;                       
            // The hidden graph's window was made before the form's and is not yet inside it: added
            // again, it is drawn in the form.
            this.Controls.Remove(zedGraphControl2);
            this.Controls.Add(zedGraphControl2);
            GraphPane pane = zedGraphControl2.GraphPane;
            pane.Title.Text = "";
            pane.XAxis.Title.Text = "real part(Ω)";
            pane.YAxis.Title.Text = "imaginary part(Ω)";
            
                      
            pane.XAxis.MajorGrid.IsVisible = true;
            pane.YAxis.MajorGrid.IsVisible = true;

            pane.XAxis.MajorGrid.Color = Color.LightGray;
            pane.YAxis.MajorGrid.Color = Color.LightGray;
            pane.XAxis.MajorGrid.IsZeroLine = false;
            pane.YAxis.MajorGrid.IsZeroLine = false;
            pane.Y2Axis.MajorGrid.IsZeroLine = false;

            pane.XAxis.MajorTic.IsOutside = false;
            pane.YAxis.MajorTic.IsOutside = false;
            pane.XAxis.MinorTic.IsOutside = false;
            pane.YAxis.MinorTic.IsOutside = false;

            pane.Legend.FontSpec.FontColor = Color.FromArgb(255, 100, 100, 100);
            pane.Legend.Border.Color = Color.FromArgb(0, 255, 255, 255);
            pane.Legend.Fill = new Fill(Color.FromArgb(0, 255, 255, 255), Color.FromArgb(0, 255, 255, 255), 0F);

            pane.Title.FontSpec.FontColor = Color.FromArgb(255, 100, 100, 100);
            pane.XAxis.Scale.FontSpec.FontColor = Color.FromArgb(255, 100, 100, 100);
            pane.XAxis.Title.FontSpec.FontColor = Color.FromArgb(255, 100, 100, 100);
            pane.YAxis.Scale.FontSpec.FontColor = Color.FromArgb(255, 100, 100, 100);
            pane.YAxis.Title.FontSpec.FontColor = Color.FromArgb(255, 100, 100, 100);
            pane.Y2Axis.Scale.FontSpec.FontColor = Color.FromArgb(255, 100, 100, 100);
            pane.Y2Axis.Title.FontSpec.FontColor = Color.FromArgb(255, 100, 100, 100);

            pane.Chart.Border.Color = Color.FromArgb(255, 178, 214, 217);
            pane.XAxis.MajorGrid.Color = Color.FromArgb(255, 178, 214, 217);
            pane.YAxis.MajorGrid.Color = Color.FromArgb(255, 178, 214, 217);
            pane.XAxis.MajorTic.Color = Color.FromArgb(255, 178, 214, 217);
            pane.YAxis.MajorTic.Color = Color.FromArgb(255, 178, 214, 217);
            pane.XAxis.MinorTic.Color = Color.FromArgb(255, 178, 214, 217);
            pane.YAxis.MinorTic.Color = Color.FromArgb(255, 178, 214, 217);

            pane.Border.Color = Color.FromArgb(0, 255, 255, 255);
            pane.CurveList.Clear();

            LineItem curve = pane.AddCurve("", list3, Color.Green, SymbolType.Diamond);
            curve.Symbol.Size = 8;
            curve.Line.IsVisible = false;

            zedGraphControl2.AxisChange();
            zedGraphControl2.Refresh();
        }

        /// <summary>
        /// Appends text followed by a blank line; setLable_no_enter appends a single newline
        /// instead.
        /// </summary>
        public void setLable(string str)
        {
            
            label1.Text = label1.Text + str + "\r\n\r\n";
        }

        public void setLable_no_enter(string str)
        {

            label1.Text = label1.Text + str + "\n";
        }

        public string getLable()
        {
            return label1.Text;
        }

        /// <summary>
        /// Every point is kept in list1, while filter decides whether it also reaches the thinned
        /// filtered curve.
        /// </summary>
        public void addPoint(double x, double y)
        {
            ax = x;
            ay = y;
            list1.Add(x, y);
            filter(x,y);
        }

        public void addPoint(double x, double y, bool axis_change)
        {
            // Recomputing the axes first lets filter measure distances with the current ranges
            // instead of those from the last refresh.
            if (axis_change)
            {
                zedGraphControl1.AxisChange();
            }
            addPoint(x, y);           
        }

        /// <summary>
        /// The impedance variants only store the point, with no thinning, and update ax and ay for
        /// the status line.
        /// </summary>
        public void addPointIMP(double x, double y)
        {
            ax = x;
            ay = y;
            list1.Add(x, y);
        }

        public void addPointIMP2(double x, double y)
        {
            ax = x;
            ay = y;
            list2.Add(x, y);
        }
        public void addPointIMP3(double x, double y)
        {
            ax = x;
            ay = y;
            list3.Add(x, y);
        }

        /// <summary>
        /// Ignored unless Y2 is on; the second series is thinned against its own screen list.
        /// </summary>
        public void addPoint2(double x, double y)
        {
            if (FC.getIsY2())
            {
                az = y;
                list2.Add(x, y);
                filter2(x,y);
            }
        }

        public void addPoint2(double x, double y, bool axis_change)
        {
            if (axis_change)
            {
                zedGraphControl1.AxisChange();
            }
            addPoint2(x, y);
 
        }

        /// <summary>
        /// Kept apart from the plotted lists and saved only for the impedance techniques.
        /// </summary>
        public void addPoint_for_IMP(double x, double y)
        {
             list_for_imp.Add(x, y);
        }

        /// <summary>
        /// Writes the latest point to the status line, recomputes axes and repaints; the second
        /// graph is handled only while it is visible.
        /// </summary>
        public void refresh_zedgraph()
        {
            setStatus(ax, ay, az);
            zedGraphControl1.AxisChange();
            zedGraphControl1.Refresh();
            if (zedGraphControl2.Visible)
            {
                zedGraphControl2.AxisChange();
                zedGraphControl2.Refresh();
            }
           

        }

        #endregion


        /// <summary>
        /// Distance filter for the second series: x and y are both mapped to screen units with the
        /// current scale, and the point is kept only if no earlier kept point lies within 0.1 in
        /// both directions. Stored screen positions keep the scale that was in effect when they
        /// were added.
        /// </summary>
        public void filter2(double x, double y)
        {
            float heightRect = zedGraphControl1.GraphPane.Chart.Rect.Height;
            float widthRect = zedGraphControl1.GraphPane.Chart.Rect.Width;


            double xmin = zedGraphControl1.GraphPane.XAxis.Scale.Min;
            double xmax = zedGraphControl1.GraphPane.XAxis.Scale.Max;
            double kx = heightRect / (xmax - xmin);
            double bx = -kx * xmin;

            double ymin = zedGraphControl1.GraphPane.YAxis.Scale.Min;
            double ymax = zedGraphControl1.GraphPane.YAxis.Scale.Max;
            double ky = widthRect / (ymax - ymin);
            double by = -ky * ymin;

            double x_screen = kx * x + bx;
            double y_screen = ky * y + by;

            if (!findXY2(x_screen, y_screen, 0.1f))
            {
                filtered2.Add(x, y);
                pair p = new pair();
                p.x = x_screen;
                p.y = y_screen;
                screen2.Add(p);
            }
        }

        /// <summary>
        /// Scans from the newest entry backwards; any match in both x and y returns true.
        /// </summary>
        private bool findXY2(double x, double y, float threshold)
        {
            for (int i = screen2.Count - 1; i >= 0; i--)
            {
                if (Math.Abs(screen2[i].x - x) < threshold)
                    if (Math.Abs(screen2[i].y - y) < threshold)
                        return true;
            }
            return false;
        }
        /// <summary>
        /// Same backward scan over the primary screen list.
        /// </summary>
        private bool findXY(double x, double y, float threshold)
        {
            
            for (int i = screen.Count - 1; i >= 0; i--)
            {
                
                if (Math.Abs(screen[i].x - x) < threshold )
                    if (Math.Abs(screen[i].y - y) < threshold )
                        return true;
            }
            return false;
        }

        /// <summary>
        /// Example: chart height 400 over x 0 to 2 gives kx = 200, so x = 0.5005 maps to 100.1; a
        /// kept point at 100.05 is within 0.1, so the new point is dropped if its screen y is also
        /// within 0.1.
        /// </summary>
        public void filter(double x, double y)
        {
            float heightRect=zedGraphControl1.GraphPane.Chart.Rect.Height;
            float widthRect=zedGraphControl1.GraphPane.Chart.Rect.Width;
            

            double xmin=zedGraphControl1.GraphPane.XAxis.Scale.Min;
            double xmax=zedGraphControl1.GraphPane.XAxis.Scale.Max;
            double kx = heightRect/(xmax-xmin);
            double bx = -kx*xmin;

            double ymin = zedGraphControl1.GraphPane.YAxis.Scale.Min;
            double ymax = zedGraphControl1.GraphPane.YAxis.Scale.Max;
            double ky = widthRect / (ymax - ymin);
            double by = -ky * ymin;

            double x_screen = kx*x+bx;
            double y_screen = ky*y+by;

            if (!findXY(x_screen,y_screen,0.1f) )
            {
                filtered.Add(x,y);
                pair p=new pair();
                p.x =x_screen;
                p.y =y_screen;
                screen.Add(p);
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, so the caller's changes reach list1.
        /// </summary>
        public PointPairList getList()
        {
            return list1;
        }

        /// <summary>
        /// Replaces the field only; graphs built from it afterwards use the new list.
        /// </summary>
        public void SetList(PointPairList list)
        {
            list1 = list;
        }

        public PointPairList getList2()
        {
            return list2;
        }

        public void SetList2(PointPairList list)
        {
            list2 = list;
        }

        private void SecmForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }


        /// <summary>
        /// Copies the current state into the static SaveLoadConfig; td and FC must already be set.
        /// The lists are stored by reference, so later additions to them are part of what was
        /// stored.
        /// </summary>
        public void SaveExperiment()
        {
            SaveLoadConfig.Tech = tech;
            SaveLoadConfig.IsY2 = FC.getIsY2();
            SaveLoadConfig.ParaNameList = paraList;
            SaveLoadConfig.ParaValueList = ValueList;
            SaveLoadConfig.FormType = "SecmForm";
            SaveLoadConfig.ExpData = list1;
            SaveLoadConfig.ExpData2 = list2;
            if((td.GetTechName() == "IMP") || td.GetTechName() == "IMPT" || td.GetTechName() == "IMPP")
            {
                SaveLoadConfig.ExpData_for_IMP = list_for_imp;
            }
        }
      
        public void LoadExperiment()
        {            
            loadGraph();
        }

        #region load graph
        /// <summary>
        /// Restores a saved experiment in order: it finds the technique, rebuilds the parameter
        /// dictionary, fills the point lists, sets the x limit and then builds the graph and label
        /// through old_SetForm.
        /// </summary>
        public void loadGraph()
        {

            List<TechData> l;
            TechSetting.initial();
            l = TechSetting.techList;
            // If no technique matches the saved name, a fresh TechData is used.
            TechData td = new TechData();
            for (int i = 0; i < l.Count; i++)
            {
                if (l[i].GetTechName() == SaveLoadConfig.Tech)
                {
                    td = l[i];                            
                    break;
                }
            }
            this.td = td;


            // Fallback technique code used when no experiment entry matches; the loop has no
            // break, so the last matching entry wins.
            float num = 6001;
            Dictionary<string, float> d = new Dictionary<string, float>();
            for (int i = 0; i < GlobalParameter.experimentlist.Count(); i++)
            {
                if (SaveLoadConfig.Tech == GlobalParameter.experimentlist[i].experimentinfo)
                {
                    num = GlobalParameter.experimentlist[i].experimentno;
                }
            }
            d.Add("TechCode", num);                        
            // This equals the dictionary's final entry count when the name and value lists are the
            // same length. A repeated parameter name, or one named TechCode or ParaNumber, makes
            // Dictionary.Add throw.
            d.Add("ParaNumber", SaveLoadConfig.ParaValueList.Count + 2);
            for (int i = 0; i < SaveLoadConfig.ParaNameList.Count; i++)
            {
                d.Add(SaveLoadConfig.ParaNameList[i], SaveLoadConfig.ParaValueList[i]);
            }
            ExperimentParameter.setDictionary(d);

            // For DDPA the plotted curve is the difference of the two saved series at the same
            // index, for example Y values 5e-6 and 2e-6 giving 3e-6, so ExpData2 needs at least as
            // many points as ExpData.
            if (SaveLoadConfig.Tech == "DDPA")
            {
                for (int ii = 0; ii < SaveLoadConfig.ExpData.Count; ii++)
                {
                    filtered.Add(SaveLoadConfig.ExpData[ii].X, SaveLoadConfig.ExpData[ii].Y - SaveLoadConfig.ExpData2[ii].Y);
                    list1.Add(SaveLoadConfig.ExpData[ii].X, SaveLoadConfig.ExpData[ii].Y - SaveLoadConfig.ExpData2[ii].Y);
                }
            }
            else
            {
                // All six fields now refer to the same two loaded lists, so a point added to any
                // one of them appears in the others.
                list1 = SaveLoadConfig.ExpData;
                list2 = SaveLoadConfig.ExpData2;
                young2_filter_list = SaveLoadConfig.ExpData;
                young2_filter_list2 = SaveLoadConfig.ExpData2;
                filtered = SaveLoadConfig.ExpData;
                filtered2 = SaveLoadConfig.ExpData2;
            }
            // max_x starts at 0, so data with no positive x leaves Xmax at 0, and CreateGraph2
            // then leaves the x scale alone.
            double max_x = 0;
             for (int ii = 0; ii < SaveLoadConfig.ExpData.Count; ii++)
                {
                    if (SaveLoadConfig.ExpData[ii].X > max_x)
                    {
                        max_x = SaveLoadConfig.ExpData[ii].X;
                    }
                }
            GlobalParameter.Xmax = (float)max_x;
            old_SetForm();
        }
        #endregion
        #region old load graph
        /// <summary>
        /// Builds the FormConfig from the technique currently in TechSetting. RadioButtons above 0
        /// turns on Y2: values below 4 reuse the Y axis title for it, and larger values take the
        /// technique's Y2 title.
        /// </summary>
        public void old_SetForm()
        {
            FormConfig fc = new FormConfig();

            fc.setTitle(TechSetting.getTechData().GetTech());
            fc.setXAxis(TechSetting.getTechData().GetXAxis());
            fc.setYAxis(TechSetting.getTechData().GetYAxis());
            fc.setIsX2(false);
            fc.setYresult("i-v");
            Dictionary<string, float> d = ExperimentParameter.getDictionary();
            if (d.ContainsKey("RadioButtons"))
            {
                if (d["RadioButtons"] > 0)
                {
                    fc.setIsY2(true);
                    if ((d["RadioButtons"]) < 4)
                    {
                        fc.setY2Axis(TechSetting.getTechData().GetYAxis());
                        fc.setY2result("i-v");
                    }
                    else
                    {
                        fc.setY2Axis(TechSetting.getTechData().GetY2Axis());
                        fc.setY2result("i-v");
                    }
                }
                else
                {
                    fc.setIsY2(false);
                }
            }
            else
            {
                fc.setIsY2(false);
            }
            // The graph is built before setTech, which resets the label; the parameters listed
            // afterwards then land under the technique header.
            CreateGraph2(fc);
            setTech();
            setLable(" ");
            // Sensitivity values are shown as the entry of GlobalParameter.sensitivity_list at the
            // stored index; other parameters are shown as their number.
            foreach (KeyValuePair<string, float> kvp in d)
            {
                if (!kvp.Key.Equals("TechCode") && !kvp.Key.Equals("ParaNumber"))
                {

                    if (kvp.Key.Equals("Sensitivity"))
                    {
                        setLable_old(kvp.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)kvp.Value]);
                    }
                    else if (kvp.Key.Equals("WE2Sensitivity"))
                    {
                        setLable_old(kvp.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)kvp.Value]);
                    }
                    else
                    {
                        setLable_old(kvp.Key.ToString() + " = " + kvp.Value.ToString());
                    }
                }
            }
        }
        #endregion

        #region datayProcess

        /// <summary>
        /// Replaces the Y values of list1, and of list2 when it has points, with processed values,
        /// then redraws the raw lists with the stored FormConfig.
        /// </summary>
        public void DataProc(List<double> alist1, List<double> alist2)
        {
            list1.SetY(alist1.ToArray());

            if (list2 != null && list2.Count > 0)
            {
                list2.SetY(alist2.ToArray());
            }

            CreateGraphDataProc(FC);
        }
        #endregion
        #region Address
        /// <summary>
        /// Shows the latest point in E3 notation, for example 0.00123 as 1.230E-003, and adds the
        /// Y2 value when FormConfig has Y2 on; td must be set first.
        /// </summary>
        public void setStatus(double x, double y, double z)
        {
            if (FC.getIsY2())
            {
                label2.Text = td.GetX() + " = " + String.Format("{0:E3}", x) + " " + td.GetY() + " = " + String.Format("{0:E3}", y) + " " + td.GetZ() + " = " + String.Format("{0:E3}", z);
            }
            else
            {
                label2.Text = td.GetX() + " = " + String.Format("{0:E3}", x) + " " + td.GetY() + " = " + String.Format("{0:E3}", y);
            }   
        }
        #endregion

        private void SecmForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Raw additions with no filtering and no status update.
        /// </summary>
        public void add_list1(double x,double y)
        {
            list1.Add(x,y);    
        }

        public void add_list2(double x, double y)
        {
            list2.Add(x, y);
        }


        /// <summary>
        /// Only the thinned curve and the status values get this point; list1 is not changed here.
        /// </summary>
        public void addPointDDPA(double x, double y)
        {
            ax = x;
            ay = y;
            filter(x,y);
        }


        /// <summary>
        /// The counter it shares with setLable_old means only the first call of either one resets
        /// the label to the technique header.
        /// </summary>
        public void setLable_for_we2(string str)
        {
            count++;
            if (count == 1)
                label1.Text = "\r\n\r\nTechnique :" + td.GetTech() + "\r\n\r\n";


            label1.Text = label1.Text + str + "\r\n\r\n";

        }

        /// <summary>
        /// The first call resets the label to the header, and text is appended only from the
        /// fourteenth call on, so the first thirteen entries passed in never appear.
        /// </summary>
        public void setLable_old(string str)
        {
            count++;
            if (count == 1)
                label1.Text = "\r\n\r\nTechnique :" + td.GetTech() + "\r\n\r\n";

            if (count >= 14)
                label1.Text = label1.Text + str + "\r\n\r\n";
        }

        /// <summary>
        /// Keeps the experiment control that set_peak forwards peak settings to.
        /// </summary>
        public void setControl(ExpControl ec)
        {
            exp_control = ec;
        }

        public ExpControl getControl()
        {
            return exp_control;
        }

        private void find_peak(double[] x, double[] y, ref double[] peak_x, ref double[] peak_y)
        {
 
        }
        

    }
        
}
