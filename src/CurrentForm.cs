/*
 * Draws a heat map of scan points: each (x, y) grid cell is filled with a color blended between
 * two RGB endpoints according to its z value, over axes, tick labels, light grid lines and a
 * horizontal color bar. init (reached from initForm, CreateGraph or repaint) fixes the data ranges
 * and cell counts, and changeParameters turns the current window size into pixel positions.
 * addPoint queues cells in buffer_list and reFresh paints them and moves them into list. Paint
 * redraws the chart frame and replays list, because drawing done through CreateGraphics is not
 * kept by the window. SaveExperiment and LoadExperiment round-trip the raw points and parameters
 * through SaveLoadConfig, and LoadExperiment ends by rebuilding the map through repaint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

namespace SECMGUI
{
    using TechInterface = System.Collections.Generic.Dictionary<int, string>;
    using ExpParameter = System.Collections.Generic.Dictionary<string, float>;
    using Tech = System.Collections.Generic.Dictionary<string, float>;
    using TechList = System.Collections.Generic.List<TechData>;

    /// <summary>
    /// One painted cell: its grid indices and the color already computed for it, so Paint can
    /// refill it without recomputing.
    /// </summary>
    public struct grid_color
    {
        public int x;
        public int y;
        public Color color;
    }

    public partial class CurrentForm : Form, IForm
    {
        #region uninteresting codes

        /// <summary>
        /// draw_color_table multiplies these by the form's Width and Height, so the color bar
        /// scales with the window; a form 855 wide puts it at x = 111 with width 171.
        /// </summary>
        private float color_table_x_org_ratio = 0.13f;  //色表左边右空间位置
        private float color_table_y_org_ratio = 0.1f;
        private float color_table_x_len_ratio = 0.2f;   //色表宽度
        private float color_table_y_len_ratio = 0.04f;  //色表高度

        private float x_coordinate_ratio = 0.12f;       //x坐标空间左边右空间位置
        /// <summary>
        /// changeParameters uses this as the pixel row of the x axis counted from the top, so a
        /// Height of 600 puts the axis at row 492 and the plot grows upward from there.
        /// </summary>
        private float y_coordinate_ratio = 0.82f;       //y坐标下边距离窗体下边缘距离=控体高度*y_ratio
        private float x_len_ratio = 0.4f;       //x坐标长度  (0,1)
        private float y_len_ratio = 0.6f;       //y坐标长度  (0,1)

        /// <summary>
        /// draw_XY_axis shifts the left and bottom axis lines outward by this many pixels so they
        /// do not overlap the first row and column of cells.
        /// </summary>
        private int real_coordinate_thickness = 1;  //坐标线的粗细

        //compute parameters
        private int real_x_org = 0;      //origin of x
        /// <summary>
        /// Pixel values rebuilt by changeParameters on every Paint; real_y_org is the bottom of the
        /// plot because screen y grows downward.
        /// </summary>
        private int real_y_org = 0;      //origin of y
        private int real_x_len = 0;      //len of x
        private int real_y_len = 0;      //len of y
        /// <summary>
        /// The first changeParameters call builds redraw_rectangle while this is still 0; later
        /// calls use 12.
        /// </summary>
        private int arrow_len = 0;       //arrow length, in pixel

        private Rectangle redraw_rectangle; //for set the rectangle which to be redraw for clear the other regions.

        //range of x and y
        private float Xmin = 0.0f;
        /// <summary>
        /// XHeight is the span Xmax - Xmin, used to turn a tick index back into an axis value.
        /// </summary>
        private float Xmax = 0.0f;
        private float XHeight = 0.0f;

        private float Ymin = 0.0f;
        private float Ymax = 0.0f;
        private float YHeight = 0.0f;

        private float Zmin = 0.0f;
        private float Zmax = 0.0f;
        private float ZHeight = 0.0f;

        /// <summary>
        /// Raw points in arrival order, kept as three parallel lists with one entry per point;
        /// repaint replays them and LoadExperiment derives axis ranges from them.
        /// </summary>
        private List<int> X_list = new List<int>();
        private List<int> Y_list = new List<int>();
        private List<float> Z_list = new List<float>();

        /// <summary>
        /// Colors packed as 0xRRGGBB; init_RGB splits them into R1..B2.
        /// </summary>
        private int ColorMin = 0;
        private int ColorMax = 0;

        /// <summary>
        /// Data units covered by one cell; init divides each span by this to get the cell count.
        /// </summary>
        private float logical_x_interval = 0.0f;  //one grid width
        private float logical_y_interval = 0.0f;  //one grid height

        //display in screen
        private float physical_x_interval = 0.0f;  //one grid width
        private float physical_y_interval = 0.0f;  //one grid height

        /// <summary>
        /// Truncated toward zero, so a quotient that comes out just under a whole number gives one
        /// cell fewer.
        /// </summary>
        private int x_interval_count = 0;  //total of grid number in x axis
        private int y_interval_count = 0;  //total of grid number in y axis

        //scale param
        private int x_scale_count = 10; //total of scales in x axis
        private int y_scale_count = 10;
        #endregion

        /// <summary>
        /// Color endpoints and their per-channel differences; Current2Color adds a fraction of each
        /// difference to the start color.
        /// </summary>
        private int R1, G1, B1;
        private int R2, G2, B2;
        private int distR, distG, distB;

        /// <summary>
        /// list1 holds (x, y) and list2 holds (x, z) for every point; SaveExperiment stores them as
        /// ExpData and ExpData2 and LoadExperiment reads them back.
        /// </summary>
        private PointPairList list1 = new PointPairList();
        private PointPairList list2 = new PointPairList();

        /// <summary>
        /// list holds cells already on screen and replayed by Paint; buffer_list holds cells from
        /// addPoint not yet drawn.
        /// </summary>
        private List<grid_color> list;
        private List<grid_color> buffer_list;

        /// <summary>
        /// Created by repaint; draw_grid_color draws through it, so it relies on repaint having run
        /// first.
        /// </summary>
        Graphics g_graphic; //graph for grid color

        //创建变量窗口画图使用
        private FormConfig Fc;//通过主窗口传入的参数，窗口类使用参数创建新窗口

        //curve parameter
        List<string> paraList = new List<string>();
        /// <summary>
        /// Parallel to paraList: entry i is the value of parameter name i.
        /// </summary>
        List<float> ValueList = new List<float>();

        //全局实验参数
        TechData td;
        /// <summary>
        /// Last point passed to addPoint, shown in the status line by reFresh.
        /// </summary>
        private double ax;
        private double ay;
        private double az;

        //当前实验的技术信息
        private string tech = "";


        public CurrentForm()
        {
            InitializeComponent();
            // The lists must exist before any Paint replays them; the Load event then calls
            // initForm to set default ranges.
            init_constant();
        }

        #region compute param

        /// <summary>
        /// Converts the window size into pixel layout. For Width 800 and Height 600 it gives origin
        /// (96, 492) with axes 320 and 360 pixels long, and with 100 cells per axis each cell is
        /// 3.2 by 3.6 pixels.
        /// </summary>
        private void changeParameters()
        {
            real_x_org = (int)(this.Width * x_coordinate_ratio);
            real_y_org = (int)(this.Height * y_coordinate_ratio);
            real_x_len = (int)(this.Width * x_len_ratio);
            real_y_len = (int)(this.Height * y_len_ratio);

            redraw_rectangle = new Rectangle(0, 0,
                real_x_org + real_x_len + arrow_len,
                real_y_org + arrow_len);

            //arrow is a traingle, length of height, and can compute the three points.
            arrow_len = 12;

            // A zero cell count divides a double by zero here, giving infinity instead of
            // throwing.
            physical_x_interval = (float)((real_x_len * 1.0) / x_interval_count);
            physical_y_interval = (float)((real_y_len * 1.0) / y_interval_count);
        }

        private void init_constant()
        {
            list = new List<grid_color>();
            buffer_list = new List<grid_color>();
        }
        #endregion
        #region draw image

        /// <summary>
        /// Lines start at i = 1 because the axis itself is drawn at the origin; each vertical line
        /// spans from the x axis up to the top of the plot.
        /// </summary>
        private void draw_grids(Graphics graphic)
        {
            Pen blackPen = new Pen(Color.FromArgb(224, 224, 224));

            int i;
            float v_line_len;
            float h_line_len;
            for (i = 1; i <= x_interval_count; i++)
            {
                v_line_len = real_x_org + i * physical_x_interval;
                graphic.DrawLine(blackPen, v_line_len, real_y_org, v_line_len, real_y_org - real_y_len);
            }

            for (i = 1; i <= y_interval_count; i++)
            {
                h_line_len = real_y_org - i * physical_y_interval;
                graphic.DrawLine(blackPen, real_x_org, h_line_len, real_x_org + real_x_len, h_line_len);
            }
        }

        /// <summary>
        /// x_scale_interval is cells per tick, so sub_line_len reduces to i / x_scale_count of the
        /// axis length. With Xmin 0.5 and XHeight 0.5, tick 3 of 10 is labelled 0.650.
        /// </summary>
        private void draw_scale_value(Graphics graphic)
        {
            int scale_width = 10;

            //computer how many interval between scales
            float x_scale_interval = x_interval_count * 1.0f / x_scale_count;
            float y_scale_interval = y_interval_count * 1.0f / y_scale_count;

            Pen blackPen = new Pen(Color.Black);

            Brush blackBrush = new SolidBrush(Color.Black);
            Font font = new Font(this.Font.Name, this.Font.Size);

            float scale_value = 0.0f;
            string str_scale_value = "";

            int i = 0;
            int sub_line_len = 0;
            for (i = 0; i <= x_scale_count; i++)
            {
                sub_line_len = (int)(i * 1.0 * x_scale_interval * real_x_len / x_interval_count);
                graphic.DrawLine(blackPen, real_x_org + sub_line_len, real_y_org + 1, real_x_org + sub_line_len, real_y_org + 1 + scale_width);
                scale_value = this.Xmin + (float)(i * 1.0 * x_scale_interval * XHeight / x_interval_count);
                str_scale_value = String.Format("{0:F3}", scale_value);
                graphic.DrawString(str_scale_value, font, blackBrush, real_x_org + sub_line_len - 5, real_y_org + 1 + scale_width + 5);
            }

            sub_line_len = 0;
            for (i = 0; i <= y_scale_count; i++)
            {
                sub_line_len = (int)(i * 1.0 * y_scale_interval * real_y_len / y_interval_count);
                Console.WriteLine("j " + sub_line_len);
                graphic.DrawLine(blackPen, real_x_org - 1, real_y_org - sub_line_len, real_x_org - 1 - scale_width, real_y_org - sub_line_len);
                scale_value = this.Ymin + (float)(i * 1.0 * y_scale_interval * YHeight / y_interval_count);
                str_scale_value = String.Format("{0:F3}", scale_value);
                // Y labels sit 50 pixels left of the tick end, with room for the F3 text.
                graphic.DrawString(str_scale_value, font, blackBrush, real_x_org - 1 - scale_width - 50, real_y_org - sub_line_len - 5);
            }
        }

        /// <summary>
        /// Draws both axes and their captions from Fc, so Fc must be set before the first Paint.
        /// </summary>
        private void draw_XY_axis(Graphics graphic)
        {
            Font font = new Font(this.Font.Name, this.Font.Size);
            Brush blackBrush = new SolidBrush(Color.Black);

            Point left_bottom_point = new Point(real_x_org - real_coordinate_thickness, real_y_org + real_coordinate_thickness);
            Point right_bottom_point = new Point(real_x_org + real_x_len, real_y_org + real_coordinate_thickness);
            Point left_top_point = new Point(real_x_org - real_coordinate_thickness, real_y_org - real_y_len);

            Pen blackPen = new Pen(Color.Black, real_coordinate_thickness);
            graphic.DrawLine(blackPen, left_bottom_point, right_bottom_point);
            graphic.DrawLine(blackPen, left_bottom_point, left_top_point);

            graphic.DrawString(Fc.getXAxis(), font, blackBrush, (real_x_org + (int)(0.5 * real_x_len)), (real_y_org + real_coordinate_thickness + 29));

            // Rotate is appended and Translate is prepended, so the text is first moved and then
            // rotated 270 degrees: (-0.5H, 0.05W) maps to (0.05W, 0.5H), giving a caption that
            // reads bottom to top at mid-height near the left edge.
            graphic.RotateTransform(270, System.Drawing.Drawing2D.MatrixOrder.Append);
            graphic.TranslateTransform((float)(-0.5 * this.Height), (float)(0.05 * this.Width));
            graphic.DrawString(Fc.getYAxis(), font, blackBrush, 0, 0);
            // Undoing the rotation and then the translation in the same append/prepend pattern
            // restores the earlier transform, so the scales and grids drawn next are not rotated.
            graphic.RotateTransform(-270, System.Drawing.Drawing2D.MatrixOrder.Append);
            graphic.TranslateTransform((float)(0.5 * this.Height), (float)(-0.05 * this.Width));
        }

        //draw the color of test
        private void draw_color_table(Graphics graphic)
        {
            // Length in pixels of each tick under the color bar.
            int scaLen = 5; //the length scalar

            // Number of divisions, giving three labels: with z from 50 to 300 they read 50, 175
            // and 300.
            int scaCount = 2;


            Rectangle rect = new Rectangle((int)(this.Width * color_table_x_org_ratio),
                (int)(this.Height * color_table_y_org_ratio),
                (int)(this.Width * color_table_x_len_ratio),
                (int)(this.Height * color_table_y_len_ratio));

            // The bar runs left to right from the minimum-z color to the maximum-z color, matching
            // the blend Current2Color uses.
            System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect,
                Color.FromArgb(R1, G1, B1), //First color //Second color
                Color.FromArgb(R2, G2, B2), System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            graphic.FillRectangle(brush, rect);

            //For draw the scale under the color table.
            Pen blackPen = new Pen(Color.Black);
            Brush blackBrush = new SolidBrush(Color.Black);
            Font font = new Font(this.Font.Name, this.Font.Size);
            float interval = this.Width * color_table_x_len_ratio / scaCount;
            float interval_value = ZHeight / scaCount;
            int left = (int)(this.Width * color_table_x_org_ratio);
            int top = (int)(this.Height * color_table_y_org_ratio + this.Height * color_table_y_len_ratio);
            int div = 0;
            float print_value = 0.0f;
            string str_value = "";
            for (int i = 0; i <= scaCount; i++)
            {
                div = (int)(i * interval);
                graphic.DrawLine(blackPen, left + div, top + 1, left + div, top + 1 + scaLen);

                print_value = Zmin + i * interval_value;
                str_value = print_value.ToString();
                graphic.DrawString(str_value, font, blackBrush, left + div - 8, top + 1 + scaLen + 5);
            }
        }

        /// <summary>
        /// The axes restore their transform before the scales are drawn; Paint fills the cells
        /// after this, so they cover the grid lines.
        /// </summary>
        private void draw_image(Graphics graphic)
        {
            draw_color_table(graphic);
            draw_XY_axis(graphic);
            draw_scale_value(graphic);
            draw_grids(graphic);
        }
        #endregion

        /// <summary>
        /// Stores the ranges, derives spans and cell counts, then splits the colors and recomputes
        /// the pixel layout for the current window size. Must run before any cell is drawn, since
        /// cell sizes depend on the counts.
        /// </summary>
        public void init(float aXmin, float aXmax,
            float aYmin, float aYmax,
            float aZmin, float aZmax,
            int aColorMin, int aColorMax,
            float ax_interval, float ay_interval)
        {
            //Compute the interval of two grid in axies X and Y
            Xmin = aXmin;
            Xmax = aXmax;
            Ymin = aYmin;
            Ymax = aYmax;
            Zmin = aZmin;
            Zmax = aZmax;
            ColorMin = aColorMin;
            ColorMax = aColorMax;

            XHeight = Xmax - Xmin;
            YHeight = Ymax - Ymin;
            ZHeight = Zmax - Zmin;

            logical_x_interval = ax_interval;
            logical_y_interval = ay_interval;

            // Example: a span of 0.5 with an interval of 0.005 gives about 100 cells.
            x_interval_count = (int)(XHeight / logical_x_interval);
            y_interval_count = (int)(YHeight / logical_y_interval);

            physical_x_interval = (float)(real_x_len * 1.0 / x_interval_count);
            physical_y_interval = (float)(real_y_len * 1.0 / y_interval_count);

            init_RGB();
            changeParameters();
        }

        /// <summary>
        /// Splits each 0xRRGGBB value by mask and shift; bits above 24 are dropped. 0x00FABE gives
        /// (0, 250, 190), 0x00008B gives (0, 0, 139), so the differences are 0, -250 and -51.
        /// </summary>
        private void init_RGB()
        {
            int cv = 0;
            cv = ColorMin & 0xFF0000;
            cv = cv >> 16;
            R1 = cv;

            cv = ColorMin & 0xFF00;
            cv = cv >> 8;
            G1 = cv;

            cv = ColorMin & 0xFF;
            B1 = cv;

            cv = ColorMax & 0xFF0000;
            cv = cv >> 16;
            R2 = cv;

            cv = ColorMax & 0xFF00;
            cv = cv >> 8;
            G2 = cv;

            cv = ColorMax & 0xFF;
            B2 = cv;

            distR = R2 - R1;
            distG = G2 - G1;
            distB = B2 - B1;
        }

        /// <summary>
        /// Blends linearly by the fraction of the z range. With z from 50 to 300 and the endpoints
        /// above, 175 gives x = 0.5 and color (0, 125, 165), with casts truncating toward zero. No
        /// clamping happens here, so callers clamp first; a fraction outside 0..1 can push a
        /// channel past 0..255, which Color.FromArgb rejects. An empty range gives the start color.
        /// </summary>
        private Color Current2Color(float current)
        {
            float x;
            if (Zmax == Zmin)
            {
                x = 0;
            }
            else
            {
                x = (current - Zmin) / (Zmax - Zmin);
            }
            int rr = R1 + (int)(distR * x);
            int gg = G1 + (int)(distG * x);
            int bb = B1 + (int)(distB * x);

            return Color.FromArgb(rr, gg, bb);
        }

        //redraw all the color.
        public void draw_list_color(Graphics graphic)
        {
            // Refills every recorded cell; Paint calls this after the chart frame so the cells
            // stay visible after the window is covered or resized.
            int size = list.Count();
            int i;
            for (i = 0; i < size; i++)
            {
                grid_color gc = list[i];
                float upper, left;

                compute_grid_coordinate(gc.x, gc.y, out left, out upper);

                SolidBrush sb = new SolidBrush(gc.color);
                graphic.FillRectangle(sb, left, upper, physical_x_interval, physical_y_interval);
            }
        }

        /// <summary>
        /// Drains the queue in FIFO order, painting each cell at once and adding it to list so
        /// later Paint calls keep it.
        /// </summary>
        public void draw_buffer_list_color()
        {
            Graphics graphic = this.CreateGraphics();
            int size = buffer_list.Count();
            while (buffer_list.Count > 0)
            {
                grid_color gc = buffer_list[0];
                float upper, left;

                //draw in a list
                list.Add(gc);

                //draw directly
                compute_grid_coordinate(gc.x, gc.y, out left, out upper);
                SolidBrush sb = new SolidBrush(gc.color);
                graphic.FillRectangle(sb, left, upper, physical_x_interval, physical_y_interval);

                buffer_list.RemoveAt(0);
            }
        }

        /// <summary>
        /// Cell x spans x - 1 to x cells from the origin, and cell y sits y cells above the axis,
        /// so index 1 touches the axes. With origin (96, 492) and 3.2 by 3.6 pixel cells, cell (3,
        /// 2) starts at (102.4, 484.8).
        /// </summary>
        private void compute_grid_coordinate(int x, int y, out float upper_left_x, out float upper_left_y)
        {
            upper_left_x = real_x_org + physical_x_interval * (x - 1);
            upper_left_y = real_y_org - physical_y_interval * (y);
        }

        /// <summary>
        /// Paints one cell and records it so Paint can redraw it later.
        /// </summary>
        private void draw_grid_color_with_graphic(int x, int y, float currentIntensity, Graphics graphic)
        {
            float graphstr_x;
            float graphstr_y;

            compute_grid_coordinate(x, y, out graphstr_x, out graphstr_y);

            Color drawColor = Current2Color(currentIntensity);
            SolidBrush sb = new SolidBrush(drawColor);
            graphic.FillRectangle(sb, graphstr_x,
                graphstr_y,
                physical_x_interval, physical_y_interval);

            grid_color gc;
            gc.x = x;
            gc.y = y;
            gc.color = drawColor;
            list.Add(gc);
        }

        public void draw_grid_color(int x, int y, float currentIntensity)
        {
            // Clamping keeps Current2Color's fraction within 0..1.
            if (currentIntensity < this.Zmin) currentIntensity = this.Zmin;

            if (currentIntensity > this.Zmax) currentIntensity = this.Zmax;

            draw_grid_color_with_graphic(x, y, currentIntensity, g_graphic);
        }

        private void CurrentForm_Paint(object sender, PaintEventArgs e)
        {
            // Layout is rebuilt on every Paint so it follows the current window size.
            changeParameters();

            Graphics graphic = e.Graphics;
            draw_image(graphic);
            draw_list_color(graphic);
        }

        private void CurrentForm_Resize(object sender, EventArgs e)
        {
            // Forces a full Paint, because the whole layout depends on the form size.
            this.Invalidate();

            // label1 becomes a full-height column over the right quarter of the window; label2
            // stays 50 pixels above the client bottom.
            label1.Left = this.Width - (int)(this.Width * 0.27);
            label1.Width = (int)(this.ClientRectangle.Width * 0.25);
            label1.Height = this.ClientRectangle.Height;

            label2.Left = 30;
            label2.Top = this.ClientRectangle.Height - 50;
        }

        //添加控件
        public void CreateGraph(FormConfig aFc)
        {
            // Stores the config for later use by draw_XY_axis and repaint, then re-initializes
            // ranges from it with fixed color endpoints.
            this.Fc = aFc;
            //初始化窗口时间信息
            float x_interval = Fc.getXinc(); //产品x方向的取样间隔
            float y_interval = Fc.getYinc(); //产品y方向的取样间隔
            float xmin = Fc.getXmin();
            float xmax = Fc.getXmax();
            float ymin = Fc.getYmin(); ;
            float ymax = Fc.getYmax(); ;
            float zmin = Fc.getZmin();
            float zmax = Fc.getZmax();
            int colmin = 0x00FABE;
            int colmax = 0x00008B;
            //实验名称
            EXPTitle.Text=Fc.getTitle();
            init(xmin, xmax, ymin, ymax, zmin, zmax, colmin, colmax, x_interval, y_interval);
            Console.WriteLine("parameter");
            Console.WriteLine(xmin + " " + xmax + " " + ymin + " " + ymax + " " + zmin + " " + zmax + " " + colmin + " " + colmax + " " + x_interval + " " + y_interval);
        }

        public void setLable(string str)
        {
            // Appends a line to the log text, ending it with CRLF.
            label1.Text = label1.Text + str + "\r\n";
        }

        public void setLable_no_enter(string str)
        {
            label1.Text = label1.Text + str;
        }

        public string getLable()
        {
            return label1.Text;
        }

        //添加一个实验点
        public void addPoint(int x, int y, float z)
        {
            // Only records the point; nothing is drawn until reFresh flushes buffer_list. Any
            // exception is shown in message boxes instead of propagating.
            try
            {
                list1.Add(x, y);
                list2.Add(x, z);

                ax = x;
                ay = y;
                az = z;

                // The color uses z clamped to the range, but Z_list keeps the raw z, so repaint
                // later picks its range from the unclamped values.
                Color drawColor = Current2Color(Math.Min(Math.Max(z, this.Zmin), this.Zmax));

                X_list.Add(x);
                Y_list.Add(y);
                Z_list.Add(z);

                grid_color gc;
                gc.x = x;
                gc.y = y;
                gc.color = drawColor;
                buffer_list.Add(gc);
            }
            catch (Exception eee)
            {
                MessageBox.Show(eee.ToString());
                MessageBox.Show(x + " " + y + " " + z);
            }
        }

        public void reFresh()
        {
            // Shows the last point, then paints every queued cell.
            setStatus(ax, ay, az);
            draw_buffer_list_color();
        }

        public void reFresh(double times)
        {
            // Only updates the status line, with elapsed seconds.
            setStatus(times);
        }

        public List<grid_color> getListCurrent()
        {
            // Returns the live list, not a copy, so changes by the caller show on the next Paint.
            return list;
        }

        public void getListCurrent(List<grid_color> alist)
        {
            // Replaces the recorded cells with the caller's list instance.
            list = alist;
        }

        #region unused method

        public PointPairList getList()
        {
            return new PointPairList();
        }

        public void SetList(PointPairList list)
        {
        }

        public PointPairList getList2()
        {
            return new PointPairList();
        }

        public void SetList2(PointPairList list)
        {
        }

        #endregion
        private void CurrentForm_Load(object sender, EventArgs e)
        {
            // Gives default ranges so the first Paint has non-zero cell counts.
            initForm();
        }

        private void initForm()
        {
            // Defaults: a span of 0.5 per axis at 0.005 per cell, about 100 cells each, with z
            // from 50 to 300.
            float x_interval = 0.005f; //产品x方向的取样间隔
            float y_interval = 0.005f; //产品y方向的取样间隔
            float xmin = 0.5f;
            float xmax = 1f;
            float ymin = 4.5f;
            float ymax = 5f;
            float zmin = 50f;
            float zmax = 300f;
            int colmin = 0x00FABE;
            int colmax = 0x00008B;
            init(xmin, xmax, ymin, ymax, zmin, zmax, colmin, colmax, x_interval, y_interval);

            label2.Left = 30;
            label2.Top = this.ClientRectangle.Height - 50;
        }

        /// <summary>
        /// This window is driven by an OperateObject (the XXXProc classes), not by an ExpControl,
        /// so there is none to hand out.
        /// </summary>
        public ExpControl getControl()
        {
            return null;
        }

        #region 保存加载

        public void SaveExperiment()
        {
            // Hands the live lists to the static SaveLoadConfig by reference, along with the
            // technique name and the form type.
            SaveLoadConfig.Tech = tech;
            SaveLoadConfig.IsY2 = true;
            SaveLoadConfig.ParaNameList = paraList;
            SaveLoadConfig.ParaValueList = ValueList;
            SaveLoadConfig.FormType = "CurrentForm";
            SaveLoadConfig.ExpData = list1;
            SaveLoadConfig.ExpData2 = list2;
        }

        public void LoadExperiment()
        {
            // Finds the saved technique by name; without a match td stays a new empty TechData.
            TechSetting.initial();
            List<TechData> techList = TechSetting.techList;
            TechData tech = new TechData();

            for (int i = 0; i < techList.Count; i++)
            {
                if (techList[i].GetTechName() == SaveLoadConfig.Tech)
                {
                    tech = techList[i];
                    break;
                }
            }
            td = tech;

            //restore parameters
            float code = 6001;
            // If several experiments share the name, the last match wins.
            for (int i = 0; i < GlobalParameter.experimentlist.Count(); i++)
            {
                if (SaveLoadConfig.Tech == GlobalParameter.experimentlist[i].experimentinfo)
                    code = GlobalParameter.experimentlist[i].experimentno;
            }

            Dictionary<String, float> map = new Dictionary<String, float>();
            map.Add("TechCode", code);
            // Counts the saved parameters plus the TechCode and ParaNumber entries themselves;
            // map.Add throws if a saved name repeats.
            map.Add("ParaNumber", SaveLoadConfig.ParaValueList.Count + 2);
            for (int i = 0; i < SaveLoadConfig.ParaNameList.Count; i++)
            {
                map.Add(SaveLoadConfig.ParaNameList[i], SaveLoadConfig.ParaValueList[i]);
            }
            ExperimentParameter.setDictionary(map);

            //restore forms
            string formname = "SECMGUI." + tech.GetTechName() + "Proc";
            // Builds the class name from the technique name and attaches a new instance to this
            // form and its parent; any failure, including a type that is not found, is swallowed.
            Type classtype = Type.GetType(formname);
            try
            {
                object newtech = Activator.CreateInstance(classtype);
                OperateObject technology = (OperateObject)newtech;
                technology.SetForm((SECMMainForm)(ParentForm), this);
            }
            catch (Exception)
            {

            }

            FormConfig tt = new FormConfig();
            // These labels come from TechSetting's current technique, not from the one matched
            // above.
            tt.setTitle(TechSetting.getTechData().GetTech());
            tt.setXAxis(TechSetting.getTechData().GetXAxis());
            tt.setYAxis(TechSetting.getTechData().GetYAxis());

            X_list.Clear();
            Y_list.Clear();
            Z_list.Clear();
            // Rebuilds the raw point lists from the saved series: x and y from ExpData, z from
            // ExpData2's Y, with indices truncated to int.
            for (int i = 0; i < SaveLoadConfig.ExpData.Count; i++)
            {
                list1.Add(SaveLoadConfig.ExpData[i].X, SaveLoadConfig.ExpData[i].Y);
                list2.Add(SaveLoadConfig.ExpData[i].X, SaveLoadConfig.ExpData2[i].Y);

                X_list.Add((int)SaveLoadConfig.ExpData[i].X);
                Y_list.Add((int)SaveLoadConfig.ExpData[i].Y);
                Z_list.Add((float)SaveLoadConfig.ExpData2[i].Y);
            }

            //设置产品的XY轴范围
            float increment = 1;

            if (ExperimentParameter.getDictionary().ContainsKey("Distance Increment(μm)"))
            {
                increment = ExperimentParameter.getDictionary()["Distance Increment(μm)"];
            }
            // Cell x spans x - 1 to x, as in compute_grid_coordinate, so the axis starts one step
            // below the smallest index; indices 1..50 with increment 10 give 0..500. Min and Max
            // throw if no points were saved.
            tt.setXmin((X_list.Min()-1) * increment);
            tt.setXmax(X_list.Max() * increment);
            tt.setYmin((Y_list.Min()-1) * increment);
            tt.setYmax(Y_list.Max() * increment);
            tt.setZmin(Z_list.Min());
            tt.setZmin(Z_list.Max());
            Console.WriteLine("ymax" + tt.getYmax());

            //设置产品的XY轴延申
            tt.setXinc(increment);
            tt.setYinc(increment);
            this.Fc = tt;
            // CreateGraph re-initializes from tt, then repaint redraws every restored point.
            CreateGraph(tt);
            repaint();
        }

        public void repaint()
        {
            // Returns early with no points, which also avoids Min and Max on an empty list.
            if (Z_list.Count == 0) return;
            g_graphic = this.CreateGraphics();
            // Starts a fresh record, because draw_grid_color below adds every point again.
            list = new List<grid_color>();

            //初始化窗口时间信息
            float x_interval = Fc.getXinc(); //产品x方向的取样间隔
            float y_interval = Fc.getYinc(); //产品y方向的取样间隔
            float xmin = Fc.getXmin();
            float xmax = Fc.getXmax();
            float ymin = Fc.getYmin(); ;
            float ymax = Fc.getYmax(); ;
            // The color range is taken from the raw z data, so the full blend is used whatever Fc
            // holds.
            float zmin = Z_list.Min();
            float zmax = Z_list.Max();
            int colmin = 0x00FABE;
            int colmax = 0x00008B;
            EXPTitle.Text = Fc.getTitle();
            init(xmin, xmax, ymin, ymax, zmin, zmax, colmin, colmax, x_interval, y_interval);

            for (int i = 0; i < X_list.Count; i++)
            {
                draw_grid_color(X_list[i], Y_list[i], Z_list[i]);
            }

            // The direct drawing is followed by a full Paint, which redraws the frame and replays
            // list.
            this.Invalidate();
        }

        public void setTech()
        {
            // Records the current technique and copies its parameters, skipping the two
            // bookkeeping keys, for SaveExperiment.
            tech = TechSetting.getTechData().GetTechName();
            td = TechSetting.getTechData();

            ExpParameter map = ExperimentParameter.getDictionary();

            foreach (var pair in map)
            {
                if (!pair.Key.Equals("TechCode") && !pair.Key.Equals("ParaNumber"))
                {
                    paraList.Add(pair.Key);
                    ValueList.Add(pair.Value);
                }
            }
        }
        #endregion
        public void setStatus(double x, double y, double z)
        {
            // Needs the technique data for the axis names; without it the status line is left as
            // is.
            if (td != null)
            {
                // Scientific notation with three decimals, so 0.00123 shows as 1.230E-003.
                label2.Text = td.GetX() + " = " + string.Format("{0:E3}", x) + " "
                    + td.GetY() + " = " + string.Format("{0:E3}", y) + " "
                    + td.GetZ() + " = " + string.Format("{0:E3}", z);
            }
        }
        public void setStatus(double x)
        {
            // One decimal place, so 12.34 shows as "12.3 s".
            label2.Text = x.ToString("0.0") + " s";
        }
    }
}
