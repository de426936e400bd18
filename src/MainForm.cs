/*
 * Converts a picture, typed text or a G-code file into G-code lines and streams them over a serial
 * port to an engraving controller, with a preview that follows progress. An image is loaded,
 * flipped and thresholded for display, and image2G then builds the G-code text in strBuff. The
 * selected settings tab picks the path: pixel dots or lines, outlines traced through CsPotrace and
 * passed on as SVG, or gray dots. StartBu_Click splits that text, or a loaded file's text, into
 * CommandLines and writes the first line. After that, serialPort1_DataReceived on the port's
 * worker thread sends one more line for each reply ending in ok, and showLine updates the preview,
 * progress and position labels on the UI thread. The handlers share isAutoSend, which gates
 * streaming, and isSetShange, which marks that a setting changed so the next start regenerates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Collections;
using System.Threading;
using System.Text.RegularExpressions;
using System.Net;
using System.Xml;
namespace Bitmap2Gcode
{
    /// <summary>
    /// The single window of the tool. All state lives in fields of this form and is read and
    /// written by UI event handlers. The streaming fields are also read and written by the serial
    /// port's DataReceived handler on a worker thread.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// The G-code lines being streamed, one command per entry with blank lines dropped.
        /// StartBu_Click fills it from strBuff and LoadingFile_FileOk fills it from a file;
        /// currentLine indexes into it.
        /// </summary>
        string[] CommandLines; 
        /// <summary>
        /// Index of the next entry of CommandLines to send. Each send increments it, so it is 1
        /// after the first write and equals totalLines once the last line has gone out.
        /// </summary>
        int currentLine=0;     
        /// <summary>
        /// Setting handlers and image loading set this to true, and only the end of a completed
        /// image2G sets it to false. StartBu_Click regenerates strBuff while it is true.
        /// </summary>
        bool isSetShange=true;
        /// <summary>
        /// Length of CommandLines; the DataReceived handler ends the run when currentLine reaches
        /// it.
        /// </summary>
        int totalLines=0;    
        /// <summary>
        /// Split lines of strBuff, used by Preview_Click to find the largest X and Y.
        /// </summary>
        string[] Lines;    
        /// <summary>
        /// Serial text received since the last reply that ended in ok; it is cleared each time such
        /// a reply completes.
        /// </summary>
        string FeedBack = string.Empty; 
        /// <summary>
        /// Streaming gate: while it is true, every reply ending in ok makes the DataReceived
        /// handler send the next line. The start handlers set it and pause toggles it. Stop, the
        /// laser toggle, the settings query, closing and the end of a run clear it.
        /// </summary>
        bool isAutoSend;      
        bool isShowMessage = true;
        /// <summary>
        /// Moment streaming began, used by showLine for the elapsed-time label.
        /// </summary>
        DateTime startSend; 
        /// <summary>
        /// Last non-empty feedback text other than "nok". The serial thread writes it and
        /// SetTSM_Click polls it for the settings listing.
        /// </summary>
        string ComMess = "";  
        /// <summary>
        /// G-code text from the most recent image2G, null until the first generation. Saving,
        /// streaming and Preview_Click all read it.
        /// </summary>
        StringBuilder strBuff; 
        /// <summary>
        /// Traced outlines for the outline tab. Each entry is an ArrayList whose first Curve array
        /// is an outer path and whose later arrays are its holes, which is how draw reads it.
        /// </summary>
        ArrayList curve;        
        /// <summary>
        /// Null until MainForm_Load creates it; while it is null, MainForm_FormClosing saves
        /// nothing.
        /// </summary>
        IniFile config = null;  
        /// <summary>
        /// Read from the lifttop key on load. image2G's outline branch declares its own local lift
        /// and fills it from textBox8 instead.
        /// </summary>
        string lift = null;     
        /// <summary>
        /// Preview pixels per G-code unit. DisplayG sets it and showLine uses it to place the red
        /// progress trace; it stays 0 until a G-code file has been displayed.
        /// </summary>
        double BiLi = 0; 
        /// <summary>
        /// Last point of the red progress trace in preview pixels, with Y pointing down. A y of 0
        /// means there is no point yet, and showLine then starts from the bottom edge.
        /// </summary>
        int x = 0, y = 0;
        /// <summary>
        /// Path that reloads use: the last opened image, the last opened G-code file, or text.png
        /// after updateTextImg. StartBu_Click checks its extension to decide whether to stream a
        /// file.
        /// </summary>
        string imgPath = null;
        /// <summary>
        /// Mouse-down offset inside pic_dian. Dragging moves the dot by the pointer's change, so
        /// its corner does not jump to the pointer.
        /// </summary>
        int ax, ay;

        /// <summary>
        /// Designer container. serialPort1 is created with it, so Dispose releases the port along
        /// with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        /// <summary>
        /// The preview. Its Image is also the source bitmap for the dot, line and gray generators
        /// in image2G, and the canvas that draw and showLine paint on.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button saveBtn;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton dotRdo;
        private System.Windows.Forms.RadioButton lineToDotRdo;
        /// <summary>
        /// Link to the controller at 9600 baud, opened and closed by connectBu_Click; its
        /// DataReceived handler drives streaming.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.OpenFileDialog LoadingFile;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Dot-mode text passed as is to GcodeGenerator.GenDot and to the round key of config.ini.
        /// </summary>
        private System.Windows.Forms.TextBox burnTimeTxt;
        /// <summary>
        /// Line-mode text passed to GcodeGenerator.GenBin; it is kept numeric, with "600" as the
        /// fallback.
        /// </summary>
        private System.Windows.Forms.TextBox feedRateTxt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button potraceButton;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Size in G-code units that the longer image side is scaled to. Every generator branch,
        /// the position labels and the dot's drag mapping read it.
        /// </summary>
        private System.Windows.Forms.TextBox maxDistanceText;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.GroupBox groupBox10;
        /// <summary>
        /// Text for CsPotrace.Potrace.turdsize; image2G uses 2 when it does not parse as an
        /// integer.
        /// </summary>
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// Text for CsPotrace.Potrace.opttolerance; image2G uses 0.2 when it does not parse.
        /// </summary>
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.GroupBox groupPicEdit;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.Label label23;
        /// <summary>
        /// Lift text passed to GenFromSVG while checkBox6 is checked; it is kept numeric, with "2"
        /// as the fallback.
        /// </summary>
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.CheckBox checkBox6;
        /// <summary>
        /// Its SelectedIndex picks the image2G branch: 0 for pixel dots or lines, 1 for traced
        /// outlines, 2 for gray dots.
        /// </summary>
        private System.Windows.Forms.TabControl tabSET;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.Label labelZ;
        private System.Windows.Forms.Button buLeft;
        private System.Windows.Forms.Button buRight;
        private System.Windows.Forms.Button buUp;
        private System.Windows.Forms.Button buDown;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 保存G代码ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SetTSM;
        private System.Windows.Forms.ToolStripMenuItem 工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolTaoBao;
        private System.Windows.Forms.ToolStripMenuItem Toolupdata;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox COM_CBox;
        private System.Windows.Forms.ToolStripButton connectBu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton StartBu;
        private System.Windows.Forms.ToolStripButton PauseBu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton OpenBu;
        private System.Windows.Forms.ToolStripButton Set0Bu;
        private System.Windows.Forms.ToolStripButton Go0Bu;
        private System.Windows.Forms.ToolStripButton StopBu;
        private System.Windows.Forms.ToolStripMenuItem ToolMainURL;
        private System.Windows.Forms.ToolStripMenuItem 图片库ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolSMI_installDrive;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Binarizing threshold for the preview and for tracing, from 0 to 254, starting at 128.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarImg;
        private System.Windows.Forms.ToolStripButton RefreshBu;
        private System.Windows.Forms.ToolStripStatusLabel RunTime;
        private System.Windows.Forms.ToolStripStatusLabel toolLableKeDu;
        /// <summary>
        /// StartBu_Click or LoadingFile_FileOk sets its Maximum to the line count, and showLine
        /// sets its Value to currentLine.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar RunBar;
        private System.Windows.Forms.ToolStripStatusLabel toolBarLable;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripMenuItem ToolBuUpdata;
        private System.Windows.Forms.ToolStripMenuItem ToolCreateDesktopLnk;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel currentLineLable;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton Bu_LoadImg;
        private System.Windows.Forms.ToolStripButton Bu_LoadNC;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton Bu_Weak;
        private System.Windows.Forms.ToolStripButton Bu_Preview;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.TextBox textB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cB_FontFamily;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cB_FontSize;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cB_Stype;
        /// <summary>
        /// 16-pixel dot over the preview. showLine moves it to the current position, and releasing
        /// it after a drag sends a move.
        /// </summary>
        private System.Windows.Forms.PictureBox pic_dian;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Integer passed as the last argument of GenFromSVG; non-numeric text becomes "1000".
        /// </summary>
        private System.Windows.Forms.TextBox textB_LunKuoSuDu;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Text passed to GcodeGenerator.GenGrayDot on the gray tab.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;

        /// <summary>
        /// Builds the controls and puts the streaming fields in an idle state. Activation, config
        /// reading and port listing wait for MainForm_Load.
        /// </summary>
        public MainForm() { 
            InitializeComponent();
            isShowMessage = true;
            currentLine = 0;
            totalLines = 0;
            CommandLines = null;
            FeedBack = string.Empty;
        }

        /// <summary>
        /// Only opens the picker; openFileDialog_FileOk does the loading once a file is confirmed.
        /// </summary>
        private void Bu_LoadImg_Click(object sender, EventArgs e)
        {
            // 打开文件
            openFileDialog.ShowDialog();
        }

        /// <summary>
        /// Loads the chosen image and shows it in binarized form. The flipped original must go into
        /// pictureBox1 first, because trackBarImg_Scroll refuses to run while the preview is empty.
        /// That call reloads from imgPath and replaces the preview, so orgImg is disposed only
        /// afterwards. It also re-enables the editing groups that loading a G-code file disables.
        /// </summary>
        private void openFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            imgPath = openFileDialog.FileName;
            Bitmap orgImg = new Bitmap(imgPath);
            if (checkBox4.Checked) orgImg.RotateFlip(RotateFlipType.RotateNoneFlipX);
            // Rotate180FlipX amounts to a vertical flip, so checkBox4 mirrors left to right and
            // checkBox5 top to bottom.
            if (checkBox5.Checked) orgImg.RotateFlip(RotateFlipType.Rotate180FlipX);
            pictureBox1.Image = orgImg;
            trackBarImg_Scroll(new object(), new EventArgs());
            orgImg.Dispose();
            groupPicEdit.Enabled = true;
            tabSET.Enabled = true;
            isSetShange = true;
        }
        
        private void button2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Always regenerates before the save dialog opens, whatever isSetShange says;
        /// saveFileDialog_FileOk does the writing. button1 and the save menu item share this
        /// handler.
        /// </summary>
        private void saveBtn_Click(object sender, EventArgs e)
        {
            image2G();
            // 保存文件
            saveFileDialog.ShowDialog();
        }

        /// <summary>
        /// Builds strBuff from the current settings, taking the branch that tabSET.SelectedIndex
        /// picks. An early return leaves strBuff and isSetShange unchanged, so a later save sees
        /// the previous result and a later start tries again.
        /// </summary>
        private void image2G() {
            if (pictureBox1.Image == null)
            {
                MessageBox.Show("解析图像失败！");
                return;
            }
            // The pixel branches read the displayed bitmap, which here is the thresholded, flipped
            // preview or, on the gray tab, the gray picture.
            Bitmap bmp = (Bitmap)pictureBox1.Image;
            float scale;
            float maxD;
            if (tabSET.SelectedIndex == 0)
            {
                if (!float.TryParse(this.maxDistanceText.Text, out maxD))
                {
                    MessageBox.Show("像素格式错误！");
                    return;
                }
                if (pictureBox1.Image == null)
                {
                    MessageBox.Show("无法处理空图像！");
                    return;
                }
                // The scale is G-code units per pixel, fixed by the longer side: 600 units over a
                // 400 by 300 image gives 1.5, so the 400-pixel side spans 600 units.
                scale = maxD / Math.Max(bmp.Height,bmp.Width);
                this.Cursor = Cursors.WaitCursor;

                // Dot mode passes the burn-time text; line mode passes the feed-rate text and
                // checkBox1.
                if (dotRdo.Checked)
                    strBuff = GcodeGenerator.GenDot(bmp,burnTimeTxt.Text,scale);
                else
                    strBuff = GcodeGenerator.GenBin(bmp,feedRateTxt.Text,scale, checkBox1.Checked);
            }
            else if (tabSET.SelectedIndex == 1)
            {
                // A new list for each run, so curves from an earlier trace are not drawn again.
                this.Cursor = Cursors.WaitCursor;
                curve = new ArrayList();
                //读入位图图像
                Bitmap m_bi = new Bitmap(imgPath);
                if (checkBox4.Checked) m_bi.RotateFlip(RotateFlipType.RotateNoneFlipX);
                // This vertical flip is the reverse of the preview's: it applies when checkBox5 is
                // unchecked. The checkBox5_CheckedChanged call after generation then turns the
                // drawn outlines over.
                if (!checkBox5.Checked) m_bi.RotateFlip(RotateFlipType.Rotate180FlipX);
                // Pixels are classed against the same trackBarImg threshold that the preview uses.
                bool[,] data = CsPotrace.Potrace.BitMapToBinary(m_bi, this.trackBarImg.Value);
                try
                {
                    // Unparsable text is replaced in the box as well, so the box shows the value
                    // the tracer used.
                    CsPotrace.Potrace.turdsize = int.Parse(this.textBox4.Text);
                }
                catch
                {
                    this.textBox4.Text = 2.ToString();
                    CsPotrace.Potrace.turdsize = 2;
                }
                // alphamax 1 and curve optimizing are fixed for every trace; only turdsize and
                // opttolerance come from the form.
                CsPotrace.Potrace.alphamax = 1;
                try
                {
                    CsPotrace.Potrace.opttolerance = float.Parse(this.textBox5.Text);
                }
                catch
                {
                    this.textBox5.Text = 0.2.ToString();
                    CsPotrace.Potrace.opttolerance = 0.2;
                }
                CsPotrace.Potrace.curveoptimizing = true;
                // Fills curve with the traced paths, which draw then paints onto a blank bitmap
                // the size of the image.
                CsPotrace.Potrace.potrace_trace(data, curve);
                Bitmap bmp2 = new Bitmap(m_bi.Width, m_bi.Height);
                pictureBox1.Image = bmp2;
                draw(curve);

                // The traced paths reach GenFromSVG as SVG text sized to the image.
                string strSvg = CsPotrace.Potrace.Export2SVG(curve, m_bi.Width, m_bi.Height);
                int m_width = Math.Max(m_bi.Height, m_bi.Width);
                int speed = 5;
                // The radio buttons map to speed 15, 10 or 5; radioButton3 starts checked, which
                // gives 5.
                if (this.radioButton1.Checked) speed = 15;
                else if (this.radioButton2.Checked) speed = 10; else speed = 5;
                // Units per pixel along the longer side, used for both axes: 600 units over an 800
                // by 600 image gives 0.75.
                float m_biLi = float.Parse(this.maxDistanceText.Text) / m_width ;
                string lift;
                // An empty lift string is passed while checkBox6 is off.
                if (this.checkBox6.Checked)
                    lift = this.textBox8.Text;
                else lift =string.Empty;
                strBuff = GcodeGenerator.GenFromSVG(strSvg, speed, lift, m_biLi, m_biLi, 
                    int.Parse(textB_LunKuoSuDu.Text));
                // Turns the drawn outline preview over vertically, the same operation a toggle of
                // checkBox5 performs.
                checkBox5_CheckedChanged(new object(), new EventArgs());
                m_bi.Dispose();
            }
            else if (tabSET.SelectedIndex == 2)
            {
                if (!float.TryParse(this.maxDistanceText.Text, out maxD))
                {
                    MessageBox.Show("像素格式错误！");
                    return;
                }
                // Same units-per-pixel scale as the first tab, taken from the gray picture that
                // tabSET_SelectedIndexChanged put in the preview.
                scale = maxD / Math.Max(bmp.Height, bmp.Width);
                strBuff = GcodeGenerator.GenGrayDot(bmp, textBox1.Text, scale);
            }
            // Marks strBuff as matching the settings, so StartBu_Click skips regeneration until a
            // setting handler sets the flag again.
            isSetShange = false;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Error-diffusion dithering on the red channel: each pixel becomes black or white against
        /// the threshold, and its error is spread to later pixels. The adjusted values are written
        /// back into src, so the caller's bitmap changes; dst holds the result.
        /// </summary>
        private Bitmap Floyd_Steinberg(Bitmap src, byte threshold) { 
            Bitmap dst = new Bitmap(src.Width,src.Height);
            int quant_error = 0;
            for (int j = 0; j < src.Height; j++) {
                for (int i = 0; i < src.Width; i++)
                { 
                     //获取灰度值
                    byte gray_value = src.GetPixel(i,j).R;
                    //像素点处理
                    if (gray_value >threshold) {
                        dst.SetPixel(i,j,Color.White);
                        // White leaves a negative error: gray 200 gives 200 - 255 = -55, which
                        // darkens the neighbours.
                        quant_error = gray_value - 255;
                    } else {
                        dst.SetPixel(i,j,Color.Black);
                        // Black carries the gray value itself as the error: gray 100 gives +100.
                        quant_error = gray_value;
                    }
                    //扩散误差
                    //右
                    int part_error;
                    byte new_value;
                    // Error is spread only from pixels that are neither in the last column nor in
                    // the last row. Those edge pixels are thresholded with whatever error reached
                    // them and pass none on.
                    if (i < src.Width - 1 && j < src.Height - 1) {
                        // Three eighths of the error go right, and the same share goes down. With
                        // -55, (3 × -55) >> 3 is -21 because the shift rounds down, so a right
                        // neighbour of 100 becomes 79.
                        part_error = (3 * quant_error) >> 3; //(3/8)
                        // Sums of 256 or more are held at 255.
                        new_value = (byte)((part_error + src.GetPixel(i + 1, j).R) < 256 ? part_error + src.GetPixel(i + 1, j).R : 255);
                        src.SetPixel(i + 1, j, Color.FromArgb(new_value, new_value, new_value));
                        //下
                        new_value = (byte)((part_error + src.GetPixel(i, j + 1).R)<256? part_error + src.GetPixel(i, j + 1).R:255);
                        src.SetPixel(i, j + 1, Color.FromArgb(new_value, new_value, new_value));
                        //右下
                        part_error = (quant_error) >> 2; //(1/4)
                        new_value = (byte)((part_error + src.GetPixel(i + 1, j + 1).R)<256? part_error + src.GetPixel(i + 1, j + 1).R:255);
                        src.SetPixel(i + 1, j + 1, Color.FromArgb(new_value, new_value, new_value));
                    }
                }
            }
            return dst;
        }
        
        /// <summary>
        /// Plain binarizing on the red channel. The test is strictly greater, so at threshold 128 a
        /// value of 128 stays black and 129 turns white.
        /// </summary>
        private Bitmap toThreshold(Bitmap src, Byte threshold) {
            Bitmap dst = new Bitmap(src.Width, src.Height);
            for (int j = 0; j < src.Height; j++)
            {
                for (int i = 0; i < src.Width; i++)
                {
                    if (src.GetPixel(i, j).R > threshold)
                        dst.SetPixel(i, j, Color.FromArgb(255, 255, 255));
                    else dst.SetPixel(i, j, Color.FromArgb(0, 0, 0));
                }
            }
            return dst;
        }

        /// <summary>
        /// Ordered dithering with a 4×4 Bayer matrix: the top four bits of the gray value, 0 to 15,
        /// must exceed the cell at the pixel's position for the pixel to be white. Gray 200 gives
        /// 12, which is white where the cell holds 0 and black where it holds 14.
        /// </summary>
        private Bitmap toBayerM2(Bitmap src) {
            Bitmap dst = new Bitmap(src.Width, src.Height);
            byte[,] map2 = { { 0,8,2,10 }, { 12, 4, 14, 6 }, { 3, 11, 1, 9 }, { 15, 7, 13, 5 } };
            for (int j = 0; j < src.Height; j++) {
                for (int i = 0; i < src.Width; i++) {
                    byte gray = src.GetPixel(i,j).R;
                    // The first index comes from the x position and the second from y.
                    if((gray>>4)>map2[i%4,j%4]) dst.SetPixel(i,j,Color.White);else dst.SetPixel(i,j,Color.Black);

                }
            }
            return dst;
        }

        /// <summary>
        /// Same scheme with an 8×8 matrix and the top six bits, 0 to 63. Gray 100 gives 25: white
        /// at cell [1,1], which holds 16, and black at [1,0], which holds 48.
        /// </summary>
        private Bitmap toBayerM3(Bitmap src)
        {
            Bitmap dst = new Bitmap(src.Width, src.Height);
            byte[,] map2 = { 
                           { 0, 32, 8, 40, 2, 34, 10, 42, },
                           { 48, 16, 56, 24, 50, 18, 58, 26, },  
                           { 12,44, 4, 36, 14, 46, 6, 38, },
                           { 60, 28, 52, 20, 62, 30, 54, 22, },
                           { 3, 35, 11, 43, 1, 33, 9, 41, },
                           { 51, 19, 59, 27, 49, 17, 57, 25, },
                           { 15, 47, 7, 39, 13, 45, 5, 37, },
                           { 63, 31, 55, 23, 61, 29, 53, 21, }};
       
            for (int j = 0; j < src.Height; j++)
            {
                for (int i = 0; i < src.Width; i++)
                {
                    byte gray = src.GetPixel(i, j).R;
                    if ((gray >> 2) >map2[i % 8, j % 8]) dst.SetPixel(i, j, Color.White); else dst.SetPixel(i, j, Color.Black);

                }
            }
            return dst;
        }

        /// <summary>
        /// Writes strBuff as it stands, which is the last completed image2G result. A null strBuff
        /// ends in the catch, which shows the exception's message.
        /// </summary>
        private void saveFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try {
                if (saveFileDialog.FileName == string.Empty)
                {
                    MessageBox.Show("请选择输出路径！");
                    return;
                }
                string s = strBuff.ToString();
                StreamWriter sw = new StreamWriter(saveFileDialog.FileName);
                sw.Write(s);
                sw.Close();
                MessageBox.Show("输出成功！");
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
             
        }

        private void Changeshow(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on the serial port's worker thread. Streaming is a handshake: the start handler
        /// writes the first line, and each reply ending in ok sends the next one. With three lines,
        /// the third ok after the last send finds currentLine equal to totalLines and ends the run.
        /// </summary>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // A reply can arrive in pieces, so text is collected until it ends in ok.
            FeedBack += serialPort1.ReadExisting();  

            this.BeginInvoke(new EventHandler(Changeshow));  

            if (FeedBack != "" && FeedBack != "nok")
            {
                // The settings query polls this copy from the UI thread.
                ComMess = FeedBack;
            }
            // Both line endings are accepted. Text that does not end in ok stays in FeedBack, and
            // the next chunk is appended to it.
            if (FeedBack.EndsWith("ok\r\n") || FeedBack.EndsWith("ok\n"))
            {
                FeedBack = string.Empty;
                if (serialPort1.IsOpen)
                {
                    if (isAutoSend)
                    {
                            if (currentLine < totalLines)
                            {
                                // Invoke waits for showLine on the UI thread, so the preview shows
                                // the line at currentLine before that line is sent and before
                                // currentLine moves on.
                                this.Invoke(new EventHandler(showLine));
                                // A line containing 'P' is taken as a pause. For example, "G4 P0.5"
                                // makes the handler wait 500 ms before sending it. The wait blocks
                                // this worker thread and not the UI.
                                if (CommandLines[currentLine].IndexOf('P') >= 0)
                                {
                                    System.Threading.Thread.Sleep((int)(float.Parse(CommandLines[currentLine].Substring(CommandLines[currentLine].IndexOf('P') + 1))*1000));
                                    // Paused, stopped or closed during the wait: this line is not
                                    // sent, and a resume sends it.
                                    if (!isAutoSend) return;
                                }
                                serialPort1.WriteLine(CommandLines[currentLine]);
                                currentLine++;
                            }
                            else
                            {
                                // Clearing the flag first means a further ok cannot send past the
                                // end.
                                isAutoSend = false;      
                                this.Invoke(new Action(OnPrintFinished));
                                // This message box is shown from the worker thread, after
                                // OnPrintFinished has reset the toolbar on the UI thread.
                                MessageBox.Show("打印成功！");

                            }
                   }
                }
                else
                {
                    // Reached when an ok completes while the port reports itself closed.
                    MessageBox.Show("串行口没有打开");
                }
            }
        }

        private void button4_Click_2(object sender, EventArgs e)
        {
            if (!serialPort1.IsOpen)
            {
                MessageBox.Show("串口对象未初始化");
            }
            else
            { 
                currentLine=0;  
	            FeedBack=string.Empty;
                isAutoSend = true;  
                isShowMessage = true;
                startSend = DateTime.Now;
                serialPort1.WriteLine(CommandLines[currentLine]);
                currentLine++;
            }
        }

        /// <summary>
        /// With the flag cleared, the next ok sends nothing; the line already sent still runs.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            isAutoSend = false;
            isShowMessage = true;
        }

        /// <summary>
        /// Checks activation first, then lists ports, checks the side files and loads config.ini.
        /// Assigning the saved values fires their handlers, so a non-numeric maxsize or firerate
        /// entry becomes "600". A flip checkbox whose state changes only refreshes the preview
        /// while it is still empty.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The form stays hidden while the activation dialog may be shown.
            Hide();

            ActivationF activationF = new ActivationF();
            //显示窗口判断是否已有激活代码
            if (!activationF.IsActivationValid())
            {
                //调用激活窗口
                if (!(activationF.ShowDialog() == System.Windows.Forms.DialogResult.OK))
                {
                    //继续判断激活窗口是否为点击取消
                    //为是则退出程序
                    Application.Exit();
                    this.Close();
                }
              
            }
            Show();  
            this.RefreshBu_Click(new object(),new EventArgs());
            try
            {
                // The paths are relative, so these files are looked up in the working directory.
                if (!File.Exists("config.ini"))
                {
                    MessageBox.Show("参数文件“config.ini”不存在！");
                    Close();
                }
                if (!System.IO.File.Exists("potrace.exe"))
                {
                    MessageBox.Show("图像转矢量核心组件“potrace.exe”不存在！程序将会退出");
                    this.Close();
                }
                if (!System.IO.File.Exists("CsPotrace.dll")) { 
                  MessageBox.Show("图像转矢量核心组件“potrace.exe”不存在！程序将会退出");
                    this.Close();
                }
                config = new IniFile("config.ini");
                    maxDistanceText.Text = config.iniRead("setting", "maxsize");
                    burnTimeTxt.Text = config.iniRead("setting", "round");
                    feedRateTxt.Text = config.iniRead("setting", "firerate");
                    lift = config.iniRead("setting", "lifttop");

                    // Any value other than "0", an empty one included, checks checkBox1, checkBox5
                    // and checkBox4. For lineTo, only "1" unchecks the line radio button.
                    if (config.iniRead("setting", "otherside") == "0") checkBox1.Checked = false; else checkBox1.Checked = true;
                    if (config.iniRead("setting", "lineTo") == "1")
                        lineToDotRdo.Checked = false; else lineToDotRdo.Checked = true;
                   if (config.iniRead("setting", "Y") == "0")
                        checkBox5.Checked = false; else checkBox5.Checked = true;
                   if (config.iniRead("setting", "X") == "0")
                       checkBox4.Checked = false;
                   else checkBox4.Checked = true;
                   // Print and laser buttons stay disabled until connectBu_Click opens the port.
                   BuStyle("close_BU");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Adds every installed font family. When a name matches one of the two preferred
            // fonts, the selection moves there, and because the loop continues, the later match in
            // the collection wins. Each selection change renders the text canvas.
            InstalledFontCollection fontCollection = new InstalledFontCollection();
            FontFamily[] fontFamilies = fontCollection.Families;
            int count = fontFamilies.Length;
            for (int j = 0; j < count; j++)
            {
                string fontName = fontFamilies[j].Name;
                cB_FontFamily.Items.Add(fontName);
                if (fontName == "微软雅黑")
                    cB_FontFamily.SelectedIndex = j;
                else if (fontName == "宋体")
                    cB_FontFamily.SelectedIndex = j;
            }
            // Selecting a style fires cB_Stype_SelectedIndexChanged, which renders the text box to
            // text.png. After load, the preview shows that canvas and imgPath names text.png.
            cB_Stype.SelectedIndex = 0;
        }


        /// <summary>
        /// Closes the form once a fixed date has passed.
        /// </summary>
        private void checkTime()
        {
            DateTime day2 = new DateTime(2014, 8, 25);
            if ((day2 - System.DateTime.Now).TotalHours < 0)
            {
                Close();
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            isAutoSend = false;
            isShowMessage = true;
        }

        /// <summary>
        /// Called through Invoke from the serial thread just before the line at currentLine is
        /// sent. It extends the red trace, updates progress, elapsed time and the position labels,
        /// and moves pic_dian.
        /// </summary>
        private void showLine(object sender, EventArgs e)
        {
            using (Graphics graphics = Graphics.FromImage(pictureBox1.Image))
            {
                string line = CommandLines[currentLine];
                // Only lines with a space and an X or a Y are traced; other lines leave the trace
                // point where it was.
                if (line.IndexOf(' ') >= 0 && (line.IndexOf('X') >= 0 || line.IndexOf('Y') >= 0))
                {
                    if (y == 0) y = this.pictureBox1.Size.Height;
                    if (line.IndexOf('F') > 0) line = line.Replace('F', 'S');
                    string[] cs = line.Split(' ');
                    // cx and cy are the line's point in DisplayG's preview pixels, Y upward; an axis
                    // missing from the line keeps the last drawn point's value.
                    int cx = x;
                    int cy = pictureBox1.Size.Height - y;
                    foreach (string tmp in cs)
                    {
                        if (tmp.IndexOf('X') >= 0) cx = Convert.ToInt32(Convert.ToDouble(tmp.Substring(1)) * BiLi);
                        else if (tmp.IndexOf('Y') >= 0) cy = Convert.ToInt32(Convert.ToDouble(tmp.Substring(1)) * BiLi);
                    }
                    // No segment is drawn when the point is unchanged, nor when cy equals the box
                    // height, which means a point on the top edge.
                    if ((x != cx || y != pictureBox1.Size.Height - cy) && pictureBox1.Size.Height != cy)
                    {
                        graphics.DrawLine(new Pen(Color.Red), x, y, cx, pictureBox1.Size.Height - cy);
                        x = cx; y = (pictureBox1.Size.Height - cy);
                    }
                }
                pictureBox1.Refresh();
            }

            RunBar.Value = currentLine;
            // The percentage is cut at the decimal point: 37 of 120 lines gives 30.83, shown as
            // 30%.
            string str1 = ((double)currentLine / RunBar.Maximum * 100).ToString();
            if (str1.IndexOf('.') >= 0)
            {
                toolBarLable.Text = str1.Remove(str1.IndexOf('.')) + "%";
            }
            else
            {
                toolBarLable.Text = str1 + "%";
            }

            currentLineLable.Text = currentLine.ToString();
            // Elapsed time since startSend, shown as its minutes and seconds components.
            TimeSpan usedTime = DateTime.Now - startSend;
            RunTime.Text = "已用时间：" + usedTime.Minutes.ToString() + "分"
                + " " + usedTime.Seconds.ToString() + "秒";

            // The labels hold preview pixels, not machine units, with 600 pixels standing for
            // maxDistanceText. With maxDistanceText 300, X150 gives 300; an axis absent from the
            // line keeps the label's previous value.
            string[] line2AxisValues = CommandLines[currentLine].Split(' ');
            float currentXAxisValue = float.Parse(labelX.Text);
            float currentYAxisValue = float.Parse(labelY.Text);
            for (int i = 0; i < line2AxisValues.Length; i++)
            {
                if (line2AxisValues[i].IndexOf("X") >= 0)
                {
                    currentXAxisValue = 600 / float.Parse(this.maxDistanceText.Text) * float.Parse(line2AxisValues[i].Substring(line2AxisValues[i].IndexOf("X") + 1));
                }
                if (line2AxisValues[i].IndexOf("Y") >= 0)
                {
                    currentYAxisValue = 600 / float.Parse(this.maxDistanceText.Text) * float.Parse(line2AxisValues[i].Substring(line2AxisValues[i].IndexOf("Y") + 1));
                }
            }
            labelX.Text = (currentXAxisValue).ToString();
            labelY.Text = (currentYAxisValue).ToString();
            // The 8-pixel offsets centre the 16-pixel dot. Y counts up from the bottom of the
            // 400-pixel-high preview, so Y 100 puts the dot's top at 292.
            pic_dian.Location = new Point((int)currentXAxisValue-8,400 - (int)currentYAxisValue-8);

        }

        /// <summary>
        /// Generates on every click, then writes the result to a.cnc in the working directory if
        /// checkBox2 is checked; checkBox2 starts checked.
        /// </summary>
        private void potraceButton_Click(object sender, EventArgs e)
        {
            image2G();
            if (checkBox2.Checked && strBuff != null) {
                StreamWriter sw = new StreamWriter("a.cnc");
                sw.Write(strBuff.ToString());
                sw.Close();
                MessageBox.Show("输出成功！");
            }
        }

        /// <summary>
        /// Paints traced curves in black onto the current preview image. Each entry's first Curve
        /// array starts a path, and later arrays, the holes, are added to it as separate figures,
        /// so the whole shape is stroked together.
        /// </summary>
        private void draw(ArrayList ListOfCurveArray) { 
            if(ListOfCurveArray==null) return;
            Graphics g = Graphics.FromImage(pictureBox1.Image);
            GraphicsPath m_path = new GraphicsPath();

            for (int i = 0; i < ListOfCurveArray.Count; i++)
            {
                ArrayList TmpSubArray = (ArrayList)ListOfCurveArray[i];
                GraphicsPath m_powerPath = null;
                GraphicsPath m_holePath = null, m_path1 = null;
                for (int j = 0; j < TmpSubArray.Count; j++)
                {
                    if (j == 0)
                    {
                        m_powerPath = new GraphicsPath();
                        m_path1 = m_powerPath;
                    }
                    else
                    {
                        m_holePath = new GraphicsPath();
                        m_path1 = m_holePath;
                    }
                    CsPotrace.Potrace.Curve[] c = (CsPotrace.Potrace.Curve[])TmpSubArray[j];

                    // Coordinates are used at scale 1, one tracing unit per preview pixel.
                    float ms = 1f;
                    for(int k = 0; k < c.Length; k++)
                    {
                        // Bezier pieces use both control points; any other kind is drawn as a
                        // straight segment from A to B.
                        if (c[k].Kind == CsPotrace.Potrace.CurveKind.Bezier)
                            m_path1.AddBezier(    (float)c[k].A.x * ms, (float)c[k].A.y * ms 
                                                , (float)c[k].ControlPointA.x * ms, (float)c[k].ControlPointA.y * ms
                                                , (float)c[k].ControlPointB.x * ms, (float)c[k].ControlPointB.y * ms
                                                , (float)c[k].B.x * ms, (float)c[k].B.y * ms);
                        else m_path1.AddLine((float)c[k].A.x * ms, (float)c[k].A.y * ms
                                                , (float)c[k].B.x * ms, (float)c[k].B.y * ms);

                   }
                    if (j > 0)
                        m_powerPath.AddPath(m_holePath, false);
                }
                m_path.AddPath(m_powerPath, false);
                

            }
            g.DrawPath(Pens.Black, m_path);
        }

        /// <summary>
        /// Reloads the image from imgPath without thresholding, using the current flips; an empty
        /// path returns at once.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if (imgPath == string.Empty) return;
            Bitmap orgImg = new Bitmap(imgPath);
            if (checkBox4.Checked) orgImg.RotateFlip(RotateFlipType.RotateNoneFlipX);
            if (checkBox5.Checked) orgImg.RotateFlip(RotateFlipType.Rotate180FlipX);
            pictureBox1.Image = orgImg;
        }

        /// <summary>
        /// Dot mode edits only the burn time; lineToDotRdo_Click enables the other box instead.
        /// </summary>
        private void dotRdo_Click(object sender, EventArgs e)
        {
            burnTimeTxt.Enabled = true;
            burnTimeTxt.Focus();
            feedRateTxt.Enabled = false;
        }

        private void lineToDotRdo_Click(object sender, EventArgs e)
        {
            burnTimeTxt.Enabled = false;
            feedRateTxt.Enabled = true;
            feedRateTxt.Focus();
        }

        /// <summary>
        /// While streaming, closing asks first, and No cancels the close with streaming still
        /// running. Settings are saved only if config.ini was loaded.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //停止打印
            if (isAutoSend)
            {
                DialogResult dlgResult = MessageBox.Show(
                    "您确定要退出激光雕刻大师吗？请注意：退出本程序会使当前正在进行的打印工作自动停止！！！",
                    "退出提示",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning);
                if (dlgResult == DialogResult.Yes)
                {
                    isAutoSend = false;
                    // Closed on another thread while this one keeps handling messages, so a serial
                    // handler waiting in Invoke can finish and Close does not wait on it forever.
                    Thread closing = new Thread(serialPort1.Close);
                    closing.Start();
                    while (!closing.Join(10)) Application.DoEvents();
                    e.Cancel = false;
                }
                else { e.Cancel = true; return; }
            }
            if (config == null) return;
            // Only maxsize, round, firerate, X and Y are written back; otherside, lineTo and
            // lifttop keep the values the file already had.
            config.iniWrite("setting", "maxsize", maxDistanceText.Text);
            config.iniWrite("setting", "round", burnTimeTxt.Text);
            config.iniWrite("setting", "firerate", feedRateTxt.Text);
            if (checkBox4.Checked) config.iniWrite("setting", "X", "1");
                else config.iniWrite("setting", "X", "0");
            if (checkBox5.Checked) config.iniWrite("setting", "Y", "1");
            else config.iniWrite("setting", "Y", "0");
        }

        /// <summary>
        /// Mirrors a clone of the displayed image, so each toggle flips it again and two toggles
        /// restore it. Reloads from imgPath apply the checkbox state afresh.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (pictureBox1.Image!=null) { Image img = (Image)pictureBox1.Image.Clone(); img.RotateFlip(RotateFlipType.RotateNoneFlipX); pictureBox1.Image = img; }
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Same operation for the vertical flip; image2G calls it after tracing to turn the drawn
        /// outlines over.
        /// </summary>
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (pictureBox1.Image != null) { Image img = (Image)pictureBox1.Image.Clone(); img.RotateFlip(RotateFlipType.Rotate180FlipX); pictureBox1.Image = img; }
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Toggles Enabled instead of copying Checked. The two stay in step only because the box
        /// starts disabled and the checkbox starts unchecked.
        /// </summary>
        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            textBox8.Enabled = !textBox8.Enabled;
            isSetShange = true;
        }

        /// <summary>
        /// Selects the first port found; when there are none, only the message is shown.
        /// </summary>
        private void RefreshBu_Click(object sender, EventArgs e)
        {
            //刷新COM口
            this.COM_CBox.Items.Clear();
            this.COM_CBox.Items.AddRange(SerialPort.GetPortNames());
            if (this.COM_CBox.Items.Count > 0)
                this.COM_CBox.Text = (string)this.COM_CBox.Items[0];
            else MessageBox.Show("没有找到可用串口！");
        }

        /// <summary>
        /// The button's text holds the connection state, and BuStyle switches it between the
        /// connect caption and the disconnect caption. Disconnecting is refused while streaming.
        /// </summary>
        private void connectBu_Click(object sender, EventArgs e)
        {
            if (this.COM_CBox.Text==string.Empty) {
                MessageBox.Show("请选择正确的串口");
                return;
            }
            if (this.connectBu.Text == "连接设备")
            {
                if (!serialPort1.IsOpen)
                {
                    try
                    {
                        serialPort1.PortName = COM_CBox.Text;
                        // Fixed at 9600 baud.
                        serialPort1.BaudRate = 9600;
                        if (serialPort1.IsOpen)
                        {
                            MessageBox.Show("串口已打开");
                            return;
                        }
                        serialPort1.Open();
                        if (serialPort1.IsOpen)
                        {
                            BuStyle("open_not_PRINT");
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            else {
                if (isAutoSend)
                {
                    MessageBox.Show("请等待打印结束或者立即停止打印后，重试");
                }
                else if (!serialPort1.IsOpen) {
                    MessageBox.Show("我好像已经断开了，请检查我的连接状态！");
                    // The port already reports itself closed, so only the controls are reset.
                    BuStyle("close_BU_connect_OK");
                }
                else {
                    //已经连接了
                    try
                    {
                        serialPort1.Close();
                        if (!serialPort1.IsOpen)
                        {
                            BuStyle("close_BU_connect_OK");
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    
                }
            }
        }

        /// <summary>
        /// Applies a named button state. Each case sets only the controls it lists and leaves the
        /// rest, and an unknown name changes nothing. "printing" and "print_not_Success" leave the
        /// laser, zero and connection controls as the connect state left them.
        /// </summary>
        private void BuStyle(string style) {
            switch (style) { 
                case "close_BU":
                    this.StartBu.Enabled = false;
                    this.PauseBu.Enabled = false;
                    this.StopBu.Enabled = false;
                    this.OpenBu.Enabled = false;
                    this.Set0Bu.Enabled = false;
                    this.Go0Bu.Enabled = false;
                    this.Bu_Weak.Enabled = false;
                    this.Bu_Preview.Enabled = false;
                    break;
                case "open_not_PRINT":
                    this.StartBu.Enabled = true;
                    this.PauseBu.Enabled = false;
                    this.StopBu.Enabled = false;
                    this.OpenBu.Enabled = true;
                    this.Set0Bu.Enabled = true;
                    this.Go0Bu.Enabled = true;
                    this.Bu_Weak.Enabled = true;
                    this.Bu_Preview.Enabled = true;
                    this.connectBu.Text = "断开";
                    this.COM_CBox.Enabled = false;
                    this.RefreshBu.Enabled = false;
                    break;
                case "printing":
                    this.StartBu.Enabled = false;
                    this.PauseBu.Enabled = true;
                    this.StopBu.Enabled = true;
                    this.toolLableKeDu.Visible = true;
                    this.RunBar.Visible = true;
                    this.toolBarLable.Visible = true;
                    break;
                case "print_not_Success":
                    this.StartBu.Enabled = true;
                    this.PauseBu.Enabled = false;
                    this.StopBu.Enabled = false;
                    this.toolLableKeDu.Visible = false;
                    this.RunBar.Visible = false;
                    this.toolBarLable.Visible = false;
                    break;
                case "close_BU_connect_OK":
                    this.StartBu.Enabled = false;
                    this.PauseBu.Enabled = false;
                    this.StopBu.Enabled = false;
                    this.OpenBu.Enabled = false;
                    this.Set0Bu.Enabled = false;
                    this.Go0Bu.Enabled = false;
                    this.connectBu.Text = "连接设备";
                    this.COM_CBox.Enabled = true;
                    this.RefreshBu.Enabled = true;
                    this.Bu_Weak.Enabled = false;
                    this.Bu_Preview.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Starts a run. A file whose extension is exactly ".cnc" is streamed from the CommandLines
        /// that LoadingFile_FileOk filled. Anything else uses strBuff, regenerated first if it is
        /// null or a setting changed. Errors such as an empty command list end in the message box.
        /// </summary>
        private void StartBu_Click(object sender, EventArgs e)
        {
            
            try {
                if (!serialPort1.IsOpen) {
                    MessageBox.Show("请首先连接打印机");
                    return;
                }
                if (Path.GetExtension(imgPath) == ".cnc")
                {
                    currentLine = 0;
                    FeedBack = string.Empty;
                    isAutoSend = true;
                    isShowMessage = true;
                    startSend = DateTime.Now;
                    serialPort1.WriteLine(CommandLines[currentLine]);
                    currentLine++;
                    BuStyle("printing");
                }
                else {
                    if (strBuff==null||isSetShange) { 
                        image2G();
                    }
                    // 开始发送数据
                    currentLine = 0;
                    FeedBack = string.Empty;
                    char[] charSeparator = new char[] {'\r','\n'};
                    // The two separators together with RemoveEmptyEntries drop the empty entries
                    // between \r and \n, so "G0 X0\r\nM5\r\n" gives two lines.
                    CommandLines = strBuff.ToString().Split(charSeparator, StringSplitOptions.RemoveEmptyEntries);
                    BuStyle("printing");
                    totalLines = CommandLines.Length;
                    // The progress bar's range is set before showLine first writes its Value.
                    RunBar.Maximum = totalLines;
                    isAutoSend = true;          
                    isShowMessage = true;
                    startSend = DateTime.Now;
                    // Only the first line is written here; the DataReceived handler sends the
                    // rest.
                    serialPort1.WriteLine(CommandLines[currentLine]);
                    currentLine++;
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Toggles streaming, and in both directions switches the laser off and returns to origin.
        /// On resume, the next reply ending in ok sends the line at currentLine, so the replies to
        /// these commands restart the run.
        /// </summary>
        private void PauseBu_Click(object sender, EventArgs e)
        {
            if(!isAutoSend)
                isAutoSend = true;
            else isAutoSend = false;
            RunG("M5");
            RunG("G0 X0 Y0 F6000");
        }

        /// <summary>
        /// Stops sending, resets the buttons, then switches the laser off and returns to origin.
        /// currentLine stays where it was; StartBu_Click resets it.
        /// </summary>
        private void StopBu_Click(object sender, EventArgs e)
        {
            isAutoSend = false;
            isShowMessage = true;
            BuStyle("print_not_Success");
            serialPort1.WriteLine("M5");
            serialPort1.WriteLine("G0 X0 Y0 F6000");
        }

        /// <summary>
        /// The button caption holds the laser state. Both directions stop streaming and move to
        /// origin first; M3 with S20 switches the laser on at low power.
        /// </summary>
        private void OpenBu_Click(object sender, EventArgs e)
        {
            if (!serialPort1.IsOpen) {
                MessageBox.Show("串行口没有打开");
            }else if (OpenBu.Text == "打开激光器")
            {
                isAutoSend = false;
                isShowMessage = false;
                serialPort1.WriteLine("G0 X0 Y0 F6000");
                serialPort1.WriteLine("M3 X0 Y0 S20");
                OpenBu.Text = "关闭激光器";
            }
            else {
                isAutoSend = false;
                isShowMessage = false;
                serialPort1.WriteLine("G0 X0 Y0 F6000");
                serialPort1.WriteLine("M5");
                OpenBu.Text = "打开激光器";
            }
        }

        /// <summary>
        /// Sends a single line after checking the port; when the port is closed, the caller gets
        /// only the message.
        /// </summary>
        private void RunG(string strg) {
            if (!serialPort1.IsOpen)
            {
                MessageBox.Show("串行口没有打开");
                return;
            }
            serialPort1.WriteLine(strg);
        }

        /// <summary>
        /// In G-code, G10 L20 makes the current position read as X0 Y0 Z0 in the coordinate system
        /// that P selects.
        /// </summary>
        private void Set0Bu_Click(object sender, EventArgs e)
        {
            if (!serialPort1.IsOpen)
            {
                MessageBox.Show("串行口没有打开");
                return;
            }
            RunG("G10 P0 L20 X0 Y0 Z0");
        }

        private void Go0Bu_Click(object sender, EventArgs e)
        {
            if (!serialPort1.IsOpen)
            {
                MessageBox.Show("串行口没有打开");
                return;
            }
            RunG("G0 X0 Y0 F6000");
        }

        /// <summary>
        /// Rebuilds the preview from the file at imgPath, flipped as the checkboxes say and
        /// binarized at the slider value, so every move rereads the file. The using disposes the
        /// loaded bitmap once the binary copy exists.
        /// </summary>
        private void trackBarImg_Scroll(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (pictureBox1.Image == null) {
                MessageBox.Show("图像对象未初始化！");
                return;
            }
           
            Bitmap m_bi = new Bitmap(imgPath);
            if (checkBox4.Checked) m_bi.RotateFlip(RotateFlipType.RotateNoneFlipX);
            if (checkBox5.Checked) m_bi.RotateFlip(RotateFlipType.Rotate180FlipX);
                using (Bitmap org = m_bi) m_bi = CsPotrace.Potrace.BinaryToBitmap(CsPotrace.Potrace.BitMapToBinary(org, trackBarImg.Value), true);
            pictureBox1.Image = m_bi;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Stops streaming so that an ok in the reply sends no stored line. SetForm opens with the
        /// port and the reply text once ComMess holds $0 and, after its first character, ok. The
        /// serial thread writes ComMess during these sleeps; if no reply qualifies, the loop ends
        /// and nothing opens.
        /// </summary>
        private void SetTSM_Click(object sender, EventArgs e)
        {
            //检测串口状态，获取状态信息
            if (!serialPort1.IsOpen)
            {
                MessageBox.Show("串行口没有打开");
                return;
            }
            isAutoSend = false;  
            isShowMessage = false;
            // Waits up to five times 100 ms for the reply, sending "$$" again each time.
            for(int i=0;i<5;i++)
            {
                serialPort1.WriteLine("$$");  
                //必须延时，要不不能正确接受回执数据
                Thread.Sleep(100);
                if (ComMess.IndexOf("$0") >= 0 && ComMess.IndexOf("ok") > 0)
                {
                    SetForm setForm = new SetForm(serialPort1, ComMess);
                    DialogResult dlgResult = setForm.ShowDialog();
                    if (dlgResult == DialogResult.OK)
                    {
                    
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Maps a controller setting key such as "$0" to a display label; any key not listed, "$7"
        /// for one, gives the empty string.
        /// </summary>
        internal static string GetInfo(string str) {
             switch(str){
                case "$0":
                    return "单步脉冲时间";

                case "$1":
                    return "步静止空闲延迟";

                case "$2":
                    return "步脉冲掩恼";

                case "$3":
                    return "步方向投值";

                case "$4":
                    return "步不可用";

                case "$5":
                    return "限位引脚反转";

                case "$6":
                    return "探针反转面具";

                case "$10":
                    return "状态报告面具";

                case "$11":
                    return "连接偏差";

                case "$12":
                    return "圆弧容差";

                case "$13":
                    return "单位英寸";

                case "$20":
                    return "软限制";

                case "$21":
                    return "硬限制";

                case "$22":
                    return "归巡";

                case "$23":
                    return "家庭抵消面具";

                case "$24":
                    return "汇提要进给量";

                case "$25":
                    return "归巡进给量";

                case "$26":
                    return "单位时间归位";

                case "$27":
                    return "归巡撤回";

                case "$30":
                    return "最大轴转速";

                case "$31":
                    return "最小轴转速";

                case "$32":
                    return "激光器模式";

                case "$33":
                    return "步进频率";

            }
             return "";
        }

        //读取G代码（主要用于打印雕刻）
        private void buOpenG_Click(object sender, EventArgs e)
        {
            LoadingFile.ShowDialog();
        }

        /// <summary>
        /// imgPath becomes the G-code file's path, which StartBu_Click's extension test uses. Image
        /// editing stays disabled until another image is opened.
        /// </summary>
        private void LoadingFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (LoadingFile.FileName == string.Empty)
            {
                MessageBox.Show("请选择要读取的G代码文件地址！");
                return;
            }
            imgPath = LoadingFile.FileName;
            StreamReader sr = new StreamReader(imgPath);
            char[] charSeparator = new char[] { '\r', '\n' };
            CommandLines = sr.ReadToEnd().Split(charSeparator, StringSplitOptions.RemoveEmptyEntries);
            sr.Close();
            totalLines = CommandLines.Length;
            RunBar.Maximum = totalLines;
            groupPicEdit.Enabled = false;
            tabSET.Enabled = false;

            // Draws the whole toolpath in blue before any run.
            DisplayG();
        }

        /// <summary>
        /// Reads the file in two passes: the first finds the largest X and Y, and the second draws
        /// every move in blue from the bottom-left corner. The scale fits the larger maximum to its
        /// side: in a 600 by 400 box with max X 300 and max Y 200, BiLi is 2 and X150 Y100 lands at
        /// pixel (300, 200).
        /// </summary>
        private void DisplayG()
        {

            // A fresh canvas the size of the box replaces the preview, so showLine's red trace
            // later draws over this blue one.
            pictureBox1.Image = new Bitmap(pictureBox1.Size.Width, pictureBox1.Size.Height);
            using (Graphics gh = Graphics.FromImage(pictureBox1.Image))
            {
                int x = 0;
                int y = pictureBox1.Size.Height;
                // srReader serves the second pass and reader the first.
                StreamReader srReader = new StreamReader(imgPath);
                StreamReader reader = new StreamReader(imgPath);
                double maxX = 0;
                double maxY = 0;
                string line = "";
                while ((line = reader.ReadLine()) != null)
                {
                    //过滤无效行
                    if (line.IndexOf(' ') < 0) continue;
                    if (line.IndexOf('F') > 0) line = line.Replace('F', 'S');
                    //分解有效行
                    string[] cs = line.Split(' ');
                    foreach (string tem in cs)
                    {
                        if (tem.IndexOf('X') >= 0)
                        {
                            // Substring(1) drops the first character, so the axis letter must lead
                            // the token.
                            double dtem = Convert.ToDouble(tem.Substring(1));
                            if (dtem > maxX) maxX = dtem;
                        }
                        else if (tem.IndexOf('Y') >= 0)
                        {
                            double dtem = Convert.ToDouble(tem.Substring(1));
                            if (dtem > maxY) maxY = dtem;
                        }
                    }
                }
                reader.Close();
                // Equal maxima take the height branch.
                if (maxX > maxY)
                {
                    BiLi = pictureBox1.Size.Width / maxX;
                }
                else
                {
                    BiLi = pictureBox1.Size.Height / maxY;
                }
                string line2 = "";
                int cx = 0, cy = 0;
                while ((line2 = srReader.ReadLine()) != null)
                {
                    //过滤无效行
                    if (line2.IndexOf(' ') < 0) continue;
                    if (line2.IndexOf('F') > 0) line2 = line2.Replace('F', 'S');
                    string[] cs = line2.Split(' ');
                    foreach (string tmp in cs)
                    {
                        if (tmp.IndexOf('X') >= 0)
                        {
                            double dtmp = Convert.ToDouble(tmp.Substring(1));
                            cx = Convert.ToInt32(dtmp * BiLi);
                        }
                        else if (tmp.IndexOf('Y') >= 0)
                        {
                            double dtmp = Convert.ToDouble(tmp.Substring(1));
                            cy = Convert.ToInt32(dtmp * BiLi);
                        }
                    }

                    // A line with a space but no X or Y draws a zero-length segment at the
                    // previous point.
                    gh.DrawLine(new Pen(Color.Blue), x, y, cx, pictureBox1.Size.Height - cy);
                    x = cx; y = (pictureBox1.Size.Height - cy);
                }
                srReader.Close();
            }
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Sends G0 Y1; whether that is a one-unit step or a move to Y1 depends on the controller's
        /// distance mode. The arrow keys call these four handlers too.
        /// </summary>
        private void buUp_Click(object sender, EventArgs e)
        {
            if (!serialPort1.IsOpen)
            {
                MessageBox.Show("串行口没有打开");
                return;
            }
            serialPort1.WriteLine("G0  Y1");
        }

        private void buDown_Click(object sender, EventArgs e)
        {
            if (!serialPort1.IsOpen)
            {
                MessageBox.Show("串行口没有打开");
                return;
            }
            serialPort1.WriteLine("G0  Y-1");
        }

        private void buLeft_Click(object sender, EventArgs e)
        {
            if (!serialPort1.IsOpen)
            {
                MessageBox.Show("串行口没有打开");
                return;
            }
            serialPort1.WriteLine("G0 X-1");
        }

        private void buRight_Click(object sender, EventArgs e)
        {
            if (!serialPort1.IsOpen)
            {
                MessageBox.Show("串行口没有打开");
                return;
            }
            serialPort1.WriteLine("G0  X1");
        }

        /// <summary>
        /// Process.Start hands the address to the shell, which opens the default browser.
        /// </summary>
        private void ToolMainURL_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://shop.example/item.htm?id=0");
        }

        private void ToolTaoBao_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(StringTable.StringLookup.e8Z2cyNK3(2926));
        }

        private void Toolupdata_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.update.example/change/index.html");
        }

        /// <summary>
        /// Fetches the update text, parses it as XML, then loads it a second time and shows the
        /// Version element's text attribute. A failure to parse the first copy is outside the try
        /// and propagates; failures in the second part show the exception text.
        /// </summary>
        private void CheckUpdate() {
            System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(
                "http://www.update.example/bin/n.txt");
            System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse();
            string str = string.Empty;
            using (System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream()))
            {
                str = sr.ReadToEnd();
            }
           
            XmlDocument doc = new XmlDocument();   // 第一步，创建XmlDocument对象。
            // A null resolver keeps DTDs and external entities from being fetched.
            doc.XmlResolver = null;
            doc.LoadXml(str);           // 第二步，从指定字符串中加载XML文档。

            try
            {
                XmlDocument doc1 = new XmlDocument();
                doc1.XmlResolver = null;
                doc1.Load("http://www.update.example/bin/n.txt");
                XmlNode node = doc1.SelectSingleNode("Version");
                XmlElement node1 = (XmlElement)node;
                MessageBox.Show(node1.GetAttribute("text"));
            }
            catch (Exception ee)
            {
                MessageBox.Show("这不是最新版本，最好重新安装最新版本。" + ee.ToString());
            }
        }

        /// <summary>
        /// Creates a desktop shortcut to this assembly through the Windows Script Host COM object;
        /// WindowStyle 1 opens a normal window.
        /// </summary>
        private static void CreateDesktopLnk()
        {
            IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
            IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell
            .CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\激光雕刻大师.lnk");
            shortcut.TargetPath = Assembly.GetExecutingAssembly().Location;   //exe执行路径
            shortcut.WorkingDirectory = Environment.CurrentDirectory;
            shortcut.WindowStyle = 1;
            shortcut.Description = "请访问激光雕刻大师淘宝店铺，购买合适的激光大师套件。";
            shortcut.IconLocation = Application.ExecutablePath;//图标路径
            shortcut.Save();
        }

        private void ToolCreateDesktopLnk_Click(object sender, EventArgs e)
        {
            CreateDesktopLnk();
        }

        private void ToolBuUpdata_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.update.example/change/index.html");
        }

        /// <summary>
        /// Generates only when strBuff is null, so changed settings are not picked up here. Scans
        /// every line for the largest X and Y, then sends laser off and a move to origin. Four
        /// commands built from table strings and those maxima follow, one of them targeting the
        /// corner (maxX, maxY), and a final move to origin.
        /// </summary>
        private void Preview_Click(object sender, EventArgs e)
        {
            float maxX = 0;
            float maxY = 0;
            char[] charSeparator = new char[] { '\r', '\n' };
            if (strBuff == null)
            {
                image2G();
            }
            Lines = strBuff.ToString().Split(charSeparator, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < Lines.Length; i++)
            {
                string[] line2AxisValues = Lines[i].Split(' ');
                // Negative coordinates never raise the maxima, which start at 0: "G1 X12.5 Y-3"
                // gives a maxX of 12.5 and leaves maxY unchanged.
                if (Lines[i].IndexOf("X") >= 0)
                {
                    for (int j = 0; j < line2AxisValues.Length; j++)
                    {
                        if (line2AxisValues[j].IndexOf("X") >= 0)
                        {
                            float xValue = float.Parse(line2AxisValues[j].Substring(line2AxisValues[j].IndexOf("X") + 1));
                            if (xValue > maxX) maxX = xValue;
                        }
                    }
                }
                if (Lines[i].IndexOf("Y") >= 0)
                {
                    for (int j = 0; j < line2AxisValues.Length; j++)
                    {
                        if (line2AxisValues[j].IndexOf("Y") >= 0)
                        {
                            float yValue = float.Parse(line2AxisValues[j].Substring(line2AxisValues[j].IndexOf("Y") + 1));
                            if (yValue > maxY) maxY = yValue;
                        }
                    }
                }
            }
            serialPort1.WriteLine("M5");
            serialPort1.WriteLine("G0 X0 Y0 F6000");
            serialPort1.WriteLine(StringTable.StringLookup.e8Z2cyNK3(3270) + maxX.ToString() + StringTable.StringLookup.e8Z2cyNK3(3282));
            serialPort1.WriteLine(StringTable.StringLookup.e8Z2cyNK3(3270) + maxX.ToString() + " Y" + maxY.ToString());
            serialPort1.WriteLine(StringTable.StringLookup.e8Z2cyNK3(3300) + maxY.ToString());
            serialPort1.WriteLine(StringTable.StringLookup.e8Z2cyNK3(3318));
            serialPort1.WriteLine("G0 X0 Y0 F6000");
        }

        /// <summary>
        /// 将源图像灰度化，并转化为8位灰度图像。
        /// </summary>
        /// <param name="mybm">位图</param>
        /// <returns>灰度化后的8位灰度图像</returns>
        public Bitmap RePic(Bitmap mybm)
        {
            //新建一个8位灰度图像

            Bitmap TmpMyBitmap = new Bitmap(mybm.Width, mybm.Height);

                //遍历图像数组的每个像素
                for (int i = 0; i < mybm.Width; i++)
                {
                    for (int j = 0; j < mybm.Height; j++)
                    {
                        //过渡使用
                        int nPixelR, nPixelG, nPixelB;
                        //取灰度值
                        Color CurrentColor = mybm.GetPixel(i, j);
                        // Each channel is inverted, so (200, 100, 0) becomes (55, 155, 255);
                        // FromArgb with three arguments sets alpha to 255.
                        nPixelR = 255 - CurrentColor.R;
                        nPixelG = 255 - CurrentColor.G;
                        nPixelB = 255 - CurrentColor.B;


                        TmpMyBitmap.SetPixel(i, j, Color.FromArgb(nPixelR, nPixelG, nPixelB));

                    }
                }
            return TmpMyBitmap;
        }

        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            // Inverts the displayed image on each toggle, so two toggles restore it.
            pictureBox1.Image = RePic(new Bitmap(pictureBox1.Image));
        }

        private void textB_TextChanged(object sender, EventArgs e)
        {
            updateTextImg();
        }

        private void cB_FontFamily_SelectedIndexChanged(object sender, EventArgs e)
        {
            isSetShange = true;
            updateTextImg();
        }

        private void cB_FontSize_TextChanged(object sender, EventArgs e)
        {
            // Non-numeric text becomes "14", which fires this handler again, so the text is
            // rendered twice.
            if (!IsNumeric(cB_FontSize.Text)) cB_FontSize.Text = "14";
            isSetShange = true;
            updateTextImg();
        }

        private void cB_Stype_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateTextImg();
            isSetShange = true;
        }

        /// <summary>
        /// Renders textB onto a 1200 by 800 white canvas, saves it as text.png in the working
        /// directory and points imgPath at that file. Thresholding and tracing then reload the text
        /// like an opened image.
        /// </summary>
        private void updateTextImg()
        {
            Bitmap textBitmap = new Bitmap(1200, 800);
            Graphics textGra = Graphics.FromImage(textBitmap);
            textGra.FillRectangle(Brushes.White, new Rectangle() { X = 0, Y = 0, Height = 800, Width = 1200 });
            FontStyle fs = FontStyle.Regular;
            // Any style other than the three named keeps Regular.
            switch (cB_Stype.Text) {
                case "常规":fs = FontStyle.Regular;break;
                case "粗体":fs = FontStyle.Bold;break;
                case "斜体":fs = FontStyle.Italic;break;
                default: break;
            }
            // The start height puts the block near the bottom: two lines at size 100 give y = 800
            // - 300 + 1 = 501.
            textGra.DrawString(textB.Text, new Font(new FontFamily(cB_FontFamily.Text),
                       System.Int32.Parse(cB_FontSize.Text), fs), Brushes.Black, 
                       new PointF() {X = 0, Y = (float)(int)(800 - textB.Lines.Count() * int.Parse(cB_FontSize.Text)
                       * 1.5+1) });

             textBitmap.Save("text.png", System.Drawing.Imaging.ImageFormat.Png);
             pictureBox1.Image = textBitmap;
             imgPath = "text.png";
        }

        private void Bu_LoadNC_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Title = "请选择要读取的G代码文件地址！";
            openFile.Filter = "激光雕刻大师CNC数控加工文件|*.cnc;*.gcode|Gerber文件|*.gbr";
            if (openFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
            }
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The button caption holds which of the two power states is active. Each click sends an M3
        /// S255 line followed by either a bare M3 or M3 S20, then swaps the caption.
        /// </summary>
        private void Bu_Weak_Click(object sender, EventArgs e)
        {
            if (!serialPort1.IsOpen) { MessageBox.Show("设备没有连接，请检查设备！"); return; }
            if (Bu_Weak.Text == "当前打印强度大，点此变弱（可用于凸透镜聚焦刻字）") {
                
                serialPort1.WriteLine("M3 X0 Y0 S255");
                serialPort1.WriteLine("M3");
                Bu_Weak.Text = "当前打印强度小，点此恢复正常";
            }
            else 
            {
                serialPort1.WriteLine("M3 X0 Y0 S255");
                serialPort1.WriteLine("M3 X0 Y0 S20");
                Bu_Weak.Text = "当前打印强度大，点此变弱（可用于凸透镜聚焦刻字）";
            }
            
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Arrow keys are caught here before the focused control sees them, and returning true
        /// keeps that control from also acting on them. Each key sends a jog through the matching
        /// button handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData==Keys.Up)
            {
                this.buUp_Click(new object(), new EventArgs());
                return true;
            }
            else if (keyData==Keys.Left)
            {
                this.buLeft_Click(new object(), new EventArgs());
                return true;
            }
            else if (keyData == Keys.Right)
            {
                this.buRight_Click(new object(), new EventArgs());
                return true;
            }
            else if (keyData == Keys.Down)
            {
                this.buDown_Click(new object(), new EventArgs());
                return true;
            }
            else 
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void pic_dian_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void pic_dian_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Stores the grab point inside the dot.
        /// </summary>
        private void pic_dian_MouseDown(object sender, MouseEventArgs e)
        {
            ax = e.X;
            ay = e.Y;
        }

        private void pic_dian_MouseMove(object sender, MouseEventArgs e)
        {
            //鼠标左键移动
            if (e.Button == MouseButtons.Left)
            {
                // Shifts the dot by the pointer's movement since the grab.
                pic_dian.Left = pic_dian.Left + (e.X - ax);
                pic_dian.Top = pic_dian.Top + (e.Y - ay);
            }
        }

        private void pic_dian_MouseUp(object sender, MouseEventArgs e)
        {
            // Maps the dot's pixel position to machine units, Y upward from the preview's bottom
            // edge. For example, left 300 in a 600-px box with maxDistanceText 600 gives X300.
            double x = (double)pic_dian.Location.X / pictureBox1.Width * int.Parse(maxDistanceText.Text);
            double y = (double)(pictureBox1.Height - pic_dian.Location.Y) / pictureBox1.Height * int.Parse(maxDistanceText.Text);
            RunG("G0 X" + x.ToString() + " Y" + y.ToString() + " F6000");
        }


        /// <summary>
        /// Accepts an optional minus, digits, an optional point and more digits: "600", "-1.5" and
        /// "1." pass, while "", ".5" and "1e3" fail.
        /// </summary>
        private static bool IsNumeric(string str)
        {
            System.Text.RegularExpressions.Regex reg1 = new System.Text.RegularExpressions.Regex(@"^[-]?\d+[.]?\d*$");
            return reg1.IsMatch(str);
        }

        /// <summary>
        /// A non-numeric size, including a box that was just cleared, is replaced with "600" at
        /// once.
        /// </summary>
        private void maxDistanceText_TextChanged(object sender, EventArgs e)
        {
            if (!IsNumeric(maxDistanceText.Text)) maxDistanceText.Text = "600";
            isSetShange = true;
        }

        /// <summary>
        /// The gray tab shows the gray picture made from imgPath, which image2G's gray branch then
        /// reads from the preview.
        /// </summary>
        private void tabSET_SelectedIndexChanged(object sender, EventArgs e)
        {
            isSetShange = true;
            if (tabSET.SelectedIndex == 2) pictureBox1.Image = GcodeGenerator.GetGrayPicture(imgPath);
        }

        private void dotRdo_CheckedChanged(object sender, EventArgs e)
        {
            isSetShange = true;
        }

        private void lineToDotRdo_CheckedChanged(object sender, EventArgs e)
        {
            isSetShange = true;
        }

        private void burnTimeTxt_TextChanged(object sender, EventArgs e)
        {
            isSetShange = true;
        }

        private void feedRateTxt_TextChanged(object sender, EventArgs e)
        {
            isSetShange = true;
            if (!IsNumeric(feedRateTxt.Text)) feedRateTxt.Text = "600";
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            isSetShange = true;
        }

        private void textBox4_TextChanged(object sender, EventArgs e)
        {
            isSetShange = true;
            if (!IsNumeric(textBox4.Text)) textBox4.Text = "2";
        }

        private void textBox5_TextChanged(object sender, EventArgs e)
        {
            isSetShange = true;
        }

        private void textB_LunKuoSuDu_TextChanged(object sender, EventArgs e)
        {
            isSetShange = true;
            if (!IsNumeric(textB_LunKuoSuDu.Text)) textB_LunKuoSuDu.Text = "1000";
        }

        private void textBox8_TextChanged(object sender, EventArgs e)
        {
            isSetShange = true;
            if (!IsNumeric(textBox8.Text)) textBox8.Text = "2";
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            isSetShange = true;
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            isSetShange = true;
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            isSetShange = true;
        }

        /// <summary>
        /// Starts an installer from the working directory by file name and does not wait for it.
        /// </summary>
        private void ToolSMI_installDrive_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process pro = new System.Diagnostics.Process();//创建进程对象  
            pro.StartInfo.FileName = "vcredist_x64.exe";          //文件名      
            pro.StartInfo.Arguments = "";
            pro.Start();//启动程序
        }

        /// <summary>
        /// Invoked on the UI thread by the serial handler once the last line is done.
        /// </summary>
        private void OnPrintFinished()
        {
            BuStyle("print_not_Success");
        }

        /// <summary>
        /// Designer disposal: components, and serialPort1 with them, are released only when
        /// disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. Besides layout, it wires the handlers above: button1 on the gray tab and
        /// the save menu item reuse saveBtn_Click, Bu_LoadNC opens LoadingFile through
        /// buOpenG_Click, and serialPort1's DataReceived goes to the streaming handler. pic_dian is
        /// added to panel1 before pictureBox1, so it draws above the docked 600 by 400 preview.
        /// KeyPreview is on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.saveBtn = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.burnTimeTxt = new System.Windows.Forms.TextBox();
            this.feedRateTxt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lineToDotRdo = new System.Windows.Forms.RadioButton();
            this.dotRdo = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.potraceButton = new System.Windows.Forms.Button();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.button8 = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textB_LunKuoSuDu = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.maxDistanceText = new System.Windows.Forms.TextBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.LoadingFile = new System.Windows.Forms.OpenFileDialog();
            this.groupPicEdit = new System.Windows.Forms.GroupBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.trackBarImg = new System.Windows.Forms.TrackBar();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.tabSET = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.labelX = new System.Windows.Forms.Label();
            this.labelY = new System.Windows.Forms.Label();
            this.labelZ = new System.Windows.Forms.Label();
            this.buLeft = new System.Windows.Forms.Button();
            this.buRight = new System.Windows.Forms.Button();
            this.buUp = new System.Windows.Forms.Button();
            this.buDown = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存G代码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetTSM = new System.Windows.Forms.ToolStripMenuItem();
            this.工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.图片库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolSMI_installDrive = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolCreateDesktopLnk = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolMainURL = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolTaoBao = new System.Windows.Forms.ToolStripMenuItem();
            this.Toolupdata = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolBuUpdata = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.COM_CBox = new System.Windows.Forms.ToolStripComboBox();
            this.connectBu = new System.Windows.Forms.ToolStripButton();
            this.RefreshBu = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.StartBu = new System.Windows.Forms.ToolStripButton();
            this.PauseBu = new System.Windows.Forms.ToolStripButton();
            this.StopBu = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.OpenBu = new System.Windows.Forms.ToolStripButton();
            this.Set0Bu = new System.Windows.Forms.ToolStripButton();
            this.Go0Bu = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.RunTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolLableKeDu = new System.Windows.Forms.ToolStripStatusLabel();
            this.RunBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolBarLable = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.currentLineLable = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.Bu_LoadImg = new System.Windows.Forms.ToolStripButton();
            this.Bu_LoadNC = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.Bu_Weak = new System.Windows.Forms.ToolStripButton();
            this.Bu_Preview = new System.Windows.Forms.ToolStripButton();
            this.textB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cB_FontFamily = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cB_FontSize = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cB_Stype = new System.Windows.Forms.ComboBox();
            this.pic_dian = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupPicEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarImg)).BeginInit();
            this.tabSET.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_dian)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = StringTable.StringLookup.e8Z2cyNK3(3600);
            this.openFileDialog.Title = StringTable.StringLookup.e8Z2cyNK3(3662);
            this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_FileOk);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = StringTable.StringLookup.e8Z2cyNK3(3674);
            this.saveFileDialog.FileName = StringTable.StringLookup.e8Z2cyNK3(3682);
            this.saveFileDialog.Filter = StringTable.StringLookup.e8Z2cyNK3(3698);
            this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_FileOk);
            // 
            // saveBtn
            // 
            this.saveBtn.Location = new System.Drawing.Point(100, 185);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(104, 23);
            this.saveBtn.TabIndex = 13;
            this.saveBtn.Text = StringTable.StringLookup.e8Z2cyNK3(3738);
            this.saveBtn.UseVisualStyleBackColor = true;
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(10, 123);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(180, 16);
            this.checkBox1.TabIndex = 25;
            this.checkBox1.Text = StringTable.StringLookup.e8Z2cyNK3(3776);
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.burnTimeTxt);
            this.groupBox2.Controls.Add(this.feedRateTxt);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.lineToDotRdo);
            this.groupBox2.Controls.Add(this.dotRdo);
            this.groupBox2.Location = new System.Drawing.Point(10, 19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(272, 95);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = StringTable.StringLookup.e8Z2cyNK3(3834);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(184, 70);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 12);
            this.label10.TabIndex = 26;
            this.label10.Text = StringTable.StringLookup.e8Z2cyNK3(3868);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(184, 46);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 25;
            this.label9.Text = "秒";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 23;
            this.label1.Text = StringTable.StringLookup.e8Z2cyNK3(3898);
            // 
            // burnTimeTxt
            // 
            this.burnTimeTxt.Location = new System.Drawing.Point(100, 42);
            this.burnTimeTxt.Name = "burnTimeTxt";
            this.burnTimeTxt.Size = new System.Drawing.Size(80, 21);
            this.burnTimeTxt.TabIndex = 24;
            this.burnTimeTxt.Text = StringTable.StringLookup.e8Z2cyNK3(3942);
            this.burnTimeTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.burnTimeTxt.TextChanged += new System.EventHandler(this.burnTimeTxt_TextChanged);
            // 
            // feedRateTxt
            // 
            this.feedRateTxt.Enabled = false;
            this.feedRateTxt.Location = new System.Drawing.Point(100, 66);
            this.feedRateTxt.Name = "feedRateTxt";
            this.feedRateTxt.Size = new System.Drawing.Size(80, 21);
            this.feedRateTxt.TabIndex = 22;
            this.feedRateTxt.Text = StringTable.StringLookup.e8Z2cyNK3(3978);
            this.feedRateTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.feedRateTxt.TextChanged += new System.EventHandler(this.feedRateTxt_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(29, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 21;
            this.label5.Text = StringTable.StringLookup.e8Z2cyNK3(4004);
            // 
            // lineToDotRdo
            // 
            this.lineToDotRdo.AutoSize = true;
            this.lineToDotRdo.Location = new System.Drawing.Point(173, 20);
            this.lineToDotRdo.Name = "lineToDotRdo";
            this.lineToDotRdo.Size = new System.Drawing.Size(71, 16);
            this.lineToDotRdo.TabIndex = 1;
            this.lineToDotRdo.TabStop = true;
            this.lineToDotRdo.Text = StringTable.StringLookup.e8Z2cyNK3(4046);
            this.lineToDotRdo.UseVisualStyleBackColor = true;
            this.lineToDotRdo.CheckedChanged += new System.EventHandler(this.lineToDotRdo_CheckedChanged);
            this.lineToDotRdo.Click += new System.EventHandler(this.lineToDotRdo_Click);
            // 
            // dotRdo
            // 
            this.dotRdo.AutoSize = true;
            this.dotRdo.Checked = true;
            this.dotRdo.Location = new System.Drawing.Point(26, 20);
            this.dotRdo.Name = "dotRdo";
            this.dotRdo.Size = new System.Drawing.Size(71, 16);
            this.dotRdo.TabIndex = 0;
            this.dotRdo.TabStop = true;
            this.dotRdo.Text = StringTable.StringLookup.e8Z2cyNK3(4074);
            this.dotRdo.UseVisualStyleBackColor = true;
            this.dotRdo.CheckedChanged += new System.EventHandler(this.dotRdo_CheckedChanged);
            this.dotRdo.Click += new System.EventHandler(this.dotRdo_Click);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(18, 297);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(241, 39);
            this.label17.TabIndex = 11;
            this.label17.Text = StringTable.StringLookup.e8Z2cyNK3(4104);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(84, 102);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(65, 12);
            this.label23.TabIndex = 21;
            this.label23.Text = StringTable.StringLookup.e8Z2cyNK3(4208);
            // 
            // textBox8
            // 
            this.textBox8.Enabled = false;
            this.textBox8.Location = new System.Drawing.Point(154, 98);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(52, 21);
            this.textBox8.TabIndex = 20;
            this.textBox8.Text = StringTable.StringLookup.e8Z2cyNK3(4242);
            this.textBox8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox8.TextChanged += new System.EventHandler(this.textBox8_TextChanged);
            // 
            // potraceButton
            // 
            this.potraceButton.Location = new System.Drawing.Point(159, 218);
            this.potraceButton.Name = "potraceButton";
            this.potraceButton.Size = new System.Drawing.Size(86, 23);
            this.potraceButton.TabIndex = 9;
            this.potraceButton.Text = StringTable.StringLookup.e8Z2cyNK3(3738);
            this.potraceButton.UseVisualStyleBackColor = true;
            this.potraceButton.Click += new System.EventHandler(this.potraceButton_Click);
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(18, 100);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(66, 16);
            this.checkBox6.TabIndex = 19;
            this.checkBox6.Text = StringTable.StringLookup.e8Z2cyNK3(4304);
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(18, 218);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(75, 23);
            this.button8.TabIndex = 18;
            this.button8.Text = StringTable.StringLookup.e8Z2cyNK3(4334);
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label13);
            this.groupBox10.Controls.Add(this.label12);
            this.groupBox10.Controls.Add(this.textB_LunKuoSuDu);
            this.groupBox10.Controls.Add(this.label2);
            this.groupBox10.Controls.Add(this.label23);
            this.groupBox10.Controls.Add(this.textBox5);
            this.groupBox10.Controls.Add(this.textBox8);
            this.groupBox10.Controls.Add(this.label16);
            this.groupBox10.Controls.Add(this.checkBox6);
            this.groupBox10.Controls.Add(this.textBox4);
            this.groupBox10.Controls.Add(this.label15);
            this.groupBox10.Location = new System.Drawing.Point(10, 6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(272, 133);
            this.groupBox10.TabIndex = 17;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = StringTable.StringLookup.e8Z2cyNK3(4370);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(209, 102);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 25;
            this.label13.Text = StringTable.StringLookup.e8Z2cyNK3(4396);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(209, 76);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 12);
            this.label12.TabIndex = 24;
            this.label12.Text = StringTable.StringLookup.e8Z2cyNK3(3868);
            // 
            // textB_LunKuoSuDu
            // 
            this.textB_LunKuoSuDu.Location = new System.Drawing.Point(153, 72);
            this.textB_LunKuoSuDu.Name = "textB_LunKuoSuDu";
            this.textB_LunKuoSuDu.Size = new System.Drawing.Size(53, 21);
            this.textB_LunKuoSuDu.TabIndex = 23;
            this.textB_LunKuoSuDu.Text = StringTable.StringLookup.e8Z2cyNK3(4458);
            this.textB_LunKuoSuDu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textB_LunKuoSuDu.TextChanged += new System.EventHandler(this.textB_LunKuoSuDu_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(84, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = StringTable.StringLookup.e8Z2cyNK3(4470);
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(153, 45);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(53, 21);
            this.textBox5.TabIndex = 3;
            this.textBox5.Text = StringTable.StringLookup.e8Z2cyNK3(4504);
            this.textBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox5.TextChanged += new System.EventHandler(this.textBox5_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(60, 48);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(89, 12);
            this.label16.TabIndex = 2;
            this.label16.Text = StringTable.StringLookup.e8Z2cyNK3(4528);
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(153, 18);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(53, 21);
            this.textBox4.TabIndex = 1;
            this.textBox4.Text = StringTable.StringLookup.e8Z2cyNK3(4566);
            this.textBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(24, 21);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(125, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = StringTable.StringLookup.e8Z2cyNK3(4592);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(158, 196);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(90, 16);
            this.checkBox3.TabIndex = 16;
            this.checkBox3.Text = StringTable.StringLookup.e8Z2cyNK3(4638);
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.radioButton3);
            this.groupBox9.Controls.Add(this.radioButton2);
            this.groupBox9.Controls.Add(this.radioButton1);
            this.groupBox9.Location = new System.Drawing.Point(10, 144);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(272, 45);
            this.groupBox9.TabIndex = 15;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = StringTable.StringLookup.e8Z2cyNK3(4678);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Checked = true;
            this.radioButton3.Location = new System.Drawing.Point(203, 21);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(35, 16);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = StringTable.StringLookup.e8Z2cyNK3(4724);
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(115, 21);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(35, 16);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = StringTable.StringLookup.e8Z2cyNK3(4758);
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(18, 21);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(35, 16);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.Text = StringTable.StringLookup.e8Z2cyNK3(4792);
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Location = new System.Drawing.Point(14, 196);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(78, 16);
            this.checkBox2.TabIndex = 14;
            this.checkBox2.Text = StringTable.StringLookup.e8Z2cyNK3(4820);
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(636, 314);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 12;
            this.label14.Text = StringTable.StringLookup.e8Z2cyNK3(4852);
            // 
            // maxDistanceText
            // 
            this.maxDistanceText.Location = new System.Drawing.Point(704, 310);
            this.maxDistanceText.Name = "maxDistanceText";
            this.maxDistanceText.Size = new System.Drawing.Size(46, 21);
            this.maxDistanceText.TabIndex = 10;
            this.maxDistanceText.Text = StringTable.StringLookup.e8Z2cyNK3(4900);
            this.maxDistanceText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.maxDistanceText.TextChanged += new System.EventHandler(this.maxDistanceText_TextChanged);
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // LoadingFile
            // 
            this.LoadingFile.DefaultExt = StringTable.StringLookup.e8Z2cyNK3(3674);
            this.LoadingFile.Filter = StringTable.StringLookup.e8Z2cyNK3(3698);
            this.LoadingFile.Title = StringTable.StringLookup.e8Z2cyNK3(4908);
            this.LoadingFile.FileOk += new System.ComponentModel.CancelEventHandler(this.LoadingFile_FileOk);
            // 
            // groupPicEdit
            // 
            this.groupPicEdit.Controls.Add(this.checkBox7);
            this.groupPicEdit.Controls.Add(this.trackBarImg);
            this.groupPicEdit.Controls.Add(this.checkBox5);
            this.groupPicEdit.Controls.Add(this.checkBox4);
            this.groupPicEdit.Enabled = false;
            this.groupPicEdit.Location = new System.Drawing.Point(12, 94);
            this.groupPicEdit.Name = "groupPicEdit";
            this.groupPicEdit.Size = new System.Drawing.Size(400, 101);
            this.groupPicEdit.TabIndex = 15;
            this.groupPicEdit.TabStop = false;
            this.groupPicEdit.Text = StringTable.StringLookup.e8Z2cyNK3(4948);
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(67, 17);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(72, 16);
            this.checkBox7.TabIndex = 3;
            this.checkBox7.Text = StringTable.StringLookup.e8Z2cyNK3(4982);
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
            // 
            // trackBarImg
            // 
            this.trackBarImg.LargeChange = 16;
            this.trackBarImg.Location = new System.Drawing.Point(17, 41);
            this.trackBarImg.Maximum = 254;
            this.trackBarImg.Name = "trackBarImg";
            this.trackBarImg.Size = new System.Drawing.Size(368, 45);
            this.trackBarImg.TabIndex = 2;
            this.trackBarImg.TickFrequency = 16;
            this.trackBarImg.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarImg.Value = 128;
            this.trackBarImg.Scroll += new System.EventHandler(this.trackBarImg_Scroll);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(273, 17);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(72, 16);
            this.checkBox5.TabIndex = 1;
            this.checkBox5.Text = StringTable.StringLookup.e8Z2cyNK3(5042);
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(170, 17);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(72, 16);
            this.checkBox4.TabIndex = 0;
            this.checkBox4.Text = StringTable.StringLookup.e8Z2cyNK3(5076);
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // tabSET
            // 
            this.tabSET.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSET.Controls.Add(this.tabPage6);
            this.tabSET.Controls.Add(this.tabPage7);
            this.tabSET.Controls.Add(this.tabPage1);
            this.tabSET.Location = new System.Drawing.Point(640, 338);
            this.tabSET.Name = "tabSET";
            this.tabSET.SelectedIndex = 0;
            this.tabSET.Size = new System.Drawing.Size(296, 276);
            this.tabSET.TabIndex = 16;
            this.tabSET.SelectedIndexChanged += new System.EventHandler(this.tabSET_SelectedIndexChanged);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox2);
            this.tabPage6.Controls.Add(this.checkBox1);
            this.tabPage6.Controls.Add(this.saveBtn);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(288, 250);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = StringTable.StringLookup.e8Z2cyNK3(5124);
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.potraceButton);
            this.tabPage7.Controls.Add(this.label17);
            this.tabPage7.Controls.Add(this.button8);
            this.tabPage7.Controls.Add(this.groupBox10);
            this.tabPage7.Controls.Add(this.checkBox3);
            this.tabPage7.Controls.Add(this.checkBox2);
            this.tabPage7.Controls.Add(this.groupBox9);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(288, 250);
            this.tabPage7.TabIndex = 1;
            this.tabPage7.Text = StringTable.StringLookup.e8Z2cyNK3(5156);
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(288, 250);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = StringTable.StringLookup.e8Z2cyNK3(5188);
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(79, 121);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(104, 23);
            this.button1.TabIndex = 29;
            this.button1.Text = StringTable.StringLookup.e8Z2cyNK3(3738);
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(208, 34);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 28;
            this.label8.Text = "秒";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(29, 34);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(89, 12);
            this.label11.TabIndex = 26;
            this.label11.Text = StringTable.StringLookup.e8Z2cyNK3(3898);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(124, 30);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(80, 21);
            this.textBox1.TabIndex = 27;
            this.textBox1.Text = StringTable.StringLookup.e8Z2cyNK3(3942);
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font(StringTable.StringLookup.e8Z2cyNK3(722), 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.Location = new System.Drawing.Point(44, 14);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(43, 22);
            this.label24.TabIndex = 17;
            this.label24.Text = StringTable.StringLookup.e8Z2cyNK3(5290);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font(StringTable.StringLookup.e8Z2cyNK3(722), 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new System.Drawing.Point(44, 43);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(43, 22);
            this.label25.TabIndex = 17;
            this.label25.Text = StringTable.StringLookup.e8Z2cyNK3(5316);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font(StringTable.StringLookup.e8Z2cyNK3(722), 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.Location = new System.Drawing.Point(44, 70);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(43, 22);
            this.label26.TabIndex = 17;
            this.label26.Text = StringTable.StringLookup.e8Z2cyNK3(5342);
            // 
            // labelX
            // 
            this.labelX.AutoSize = true;
            this.labelX.Font = new System.Drawing.Font(StringTable.StringLookup.e8Z2cyNK3(5350), 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX.Location = new System.Drawing.Point(143, 14);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(39, 29);
            this.labelX.TabIndex = 17;
            this.labelX.Text = StringTable.StringLookup.e8Z2cyNK3(5410);
            // 
            // labelY
            // 
            this.labelY.AutoSize = true;
            this.labelY.Font = new System.Drawing.Font(StringTable.StringLookup.e8Z2cyNK3(5350), 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelY.Location = new System.Drawing.Point(143, 43);
            this.labelY.Name = "labelY";
            this.labelY.Size = new System.Drawing.Size(39, 29);
            this.labelY.TabIndex = 17;
            this.labelY.Text = StringTable.StringLookup.e8Z2cyNK3(5410);
            // 
            // labelZ
            // 
            this.labelZ.AutoSize = true;
            this.labelZ.Font = new System.Drawing.Font(StringTable.StringLookup.e8Z2cyNK3(5350), 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZ.Location = new System.Drawing.Point(143, 70);
            this.labelZ.Name = "labelZ";
            this.labelZ.Size = new System.Drawing.Size(39, 29);
            this.labelZ.TabIndex = 17;
            this.labelZ.Text = StringTable.StringLookup.e8Z2cyNK3(5410);
            // 
            // buLeft
            // 
            this.buLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buLeft.Location = new System.Drawing.Point(444, 133);
            this.buLeft.Name = "buLeft";
            this.buLeft.Size = new System.Drawing.Size(75, 23);
            this.buLeft.TabIndex = 18;
            this.buLeft.Text = StringTable.StringLookup.e8Z2cyNK3(5466);
            this.buLeft.UseVisualStyleBackColor = true;
            this.buLeft.Click += new System.EventHandler(this.buLeft_Click);
            // 
            // buRight
            // 
            this.buRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buRight.Location = new System.Drawing.Point(525, 133);
            this.buRight.Name = "buRight";
            this.buRight.Size = new System.Drawing.Size(75, 23);
            this.buRight.TabIndex = 18;
            this.buRight.Text = StringTable.StringLookup.e8Z2cyNK3(5498);
            this.buRight.UseVisualStyleBackColor = true;
            this.buRight.Click += new System.EventHandler(this.buRight_Click);
            // 
            // buUp
            // 
            this.buUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buUp.Location = new System.Drawing.Point(491, 104);
            this.buUp.Name = "buUp";
            this.buUp.Size = new System.Drawing.Size(75, 23);
            this.buUp.TabIndex = 18;
            this.buUp.Text = StringTable.StringLookup.e8Z2cyNK3(5524);
            this.buUp.UseVisualStyleBackColor = true;
            this.buUp.Click += new System.EventHandler(this.buUp_Click);
            // 
            // buDown
            // 
            this.buDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buDown.Location = new System.Drawing.Point(491, 160);
            this.buDown.Name = "buDown";
            this.buDown.Size = new System.Drawing.Size(75, 23);
            this.buDown.TabIndex = 18;
            this.buDown.Text = StringTable.StringLookup.e8Z2cyNK3(5554);
            this.buDown.UseVisualStyleBackColor = true;
            this.buDown.Click += new System.EventHandler(this.buDown_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件ToolStripMenuItem,
            this.SetTSM,
            this.工具ToolStripMenuItem,
            this.帮助ToolStripMenuItem,
            this.ToolBuUpdata});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(960, 29);
            this.menuStrip1.TabIndex = 19;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 文件ToolStripMenuItem
            // 
            this.文件ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.保存G代码ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.文件ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.文件ToolStripMenuItem.Name = "文件ToolStripMenuItem";
            this.文件ToolStripMenuItem.Size = new System.Drawing.Size(54, 25);
            this.文件ToolStripMenuItem.Text = StringTable.StringLookup.e8Z2cyNK3(5634);
            // 
            // 保存G代码ToolStripMenuItem
            // 
            this.保存G代码ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.保存G代码ToolStripMenuItem.Name = "保存G代码ToolStripMenuItem";
            this.保存G代码ToolStripMenuItem.Size = new System.Drawing.Size(156, 26);
            this.保存G代码ToolStripMenuItem.Text = StringTable.StringLookup.e8Z2cyNK3(5690);
            this.保存G代码ToolStripMenuItem.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(156, 26);
            this.退出ToolStripMenuItem.Text = StringTable.StringLookup.e8Z2cyNK3(5746);
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // SetTSM
            // 
            this.SetTSM.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SetTSM.Name = "SetTSM";
            this.SetTSM.Size = new System.Drawing.Size(102, 25);
            this.SetTSM.Text = StringTable.StringLookup.e8Z2cyNK3(5770);
            this.SetTSM.Click += new System.EventHandler(this.SetTSM_Click);
            // 
            // 工具ToolStripMenuItem
            // 
            this.工具ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.图片库ToolStripMenuItem,
            this.ToolSMI_installDrive,
            this.ToolCreateDesktopLnk});
            this.工具ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.工具ToolStripMenuItem.Name = "工具ToolStripMenuItem";
            this.工具ToolStripMenuItem.Size = new System.Drawing.Size(54, 25);
            this.工具ToolStripMenuItem.Text = StringTable.StringLookup.e8Z2cyNK3(5826);
            // 
            // 图片库ToolStripMenuItem
            // 
            this.图片库ToolStripMenuItem.Name = "图片库ToolStripMenuItem";
            this.图片库ToolStripMenuItem.Size = new System.Drawing.Size(176, 26);
            this.图片库ToolStripMenuItem.Text = StringTable.StringLookup.e8Z2cyNK3(5878);
            this.图片库ToolStripMenuItem.Visible = false;
            // 
            // ToolSMI_installDrive
            // 
            this.ToolSMI_installDrive.Name = "ToolSMI_installDrive";
            this.ToolSMI_installDrive.Size = new System.Drawing.Size(176, 26);
            this.ToolSMI_installDrive.Text = StringTable.StringLookup.e8Z2cyNK3(5932);
            this.ToolSMI_installDrive.Click += new System.EventHandler(this.ToolSMI_installDrive_Click);
            // 
            // ToolCreateDesktopLnk
            // 
            this.ToolCreateDesktopLnk.Name = "ToolCreateDesktopLnk";
            this.ToolCreateDesktopLnk.Size = new System.Drawing.Size(176, 26);
            this.ToolCreateDesktopLnk.Text = StringTable.StringLookup.e8Z2cyNK3(5988);
            this.ToolCreateDesktopLnk.ToolTipText = StringTable.StringLookup.e8Z2cyNK3(6004);
            this.ToolCreateDesktopLnk.Click += new System.EventHandler(this.ToolCreateDesktopLnk_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolMainURL,
            this.ToolTaoBao,
            this.Toolupdata,
            this.关于ToolStripMenuItem});
            this.帮助ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(54, 25);
            this.帮助ToolStripMenuItem.Text = StringTable.StringLookup.e8Z2cyNK3(6068);
            // 
            // ToolMainURL
            // 
            this.ToolMainURL.Name = "ToolMainURL";
            this.ToolMainURL.Size = new System.Drawing.Size(112, 26);
            this.ToolMainURL.Text = StringTable.StringLookup.e8Z2cyNK3(6102);
            this.ToolMainURL.Click += new System.EventHandler(this.ToolMainURL_Click);
            // 
            // ToolTaoBao
            // 
            this.ToolTaoBao.Name = "ToolTaoBao";
            this.ToolTaoBao.Size = new System.Drawing.Size(112, 26);
            this.ToolTaoBao.Text = StringTable.StringLookup.e8Z2cyNK3(6134);
            this.ToolTaoBao.Click += new System.EventHandler(this.ToolTaoBao_Click);
            // 
            // Toolupdata
            // 
            this.Toolupdata.Name = "Toolupdata";
            this.Toolupdata.Size = new System.Drawing.Size(112, 26);
            this.Toolupdata.Text = StringTable.StringLookup.e8Z2cyNK3(6166);
            this.Toolupdata.Click += new System.EventHandler(this.Toolupdata_Click);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(112, 26);
            this.关于ToolStripMenuItem.Text = StringTable.StringLookup.e8Z2cyNK3(6216);
            this.关于ToolStripMenuItem.Visible = false;
            // 
            // ToolBuUpdata
            // 
            this.ToolBuUpdata.ForeColor = System.Drawing.Color.Red;
            this.ToolBuUpdata.Name = "ToolBuUpdata";
            this.ToolBuUpdata.Size = new System.Drawing.Size(92, 25);
            this.ToolBuUpdata.Text = StringTable.StringLookup.e8Z2cyNK3(6252);
            this.ToolBuUpdata.ToolTipText = StringTable.StringLookup.e8Z2cyNK3(6268);
            this.ToolBuUpdata.Visible = false;
            this.ToolBuUpdata.Click += new System.EventHandler(this.ToolBuUpdata_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.COM_CBox,
            this.connectBu,
            this.RefreshBu,
            this.toolStripSeparator1,
            this.StartBu,
            this.PauseBu,
            this.StopBu,
            this.toolStripSeparator2,
            this.OpenBu,
            this.Set0Bu,
            this.Go0Bu});
            this.toolStrip1.Location = new System.Drawing.Point(0, 29);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(960, 28);
            this.toolStrip1.TabIndex = 20;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(78, 25);
            this.toolStripLabel1.Text = StringTable.StringLookup.e8Z2cyNK3(6360);
            // 
            // COM_CBox
            // 
            this.COM_CBox.Name = "COM_CBox";
            this.COM_CBox.Size = new System.Drawing.Size(121, 28);
            // 
            // connectBu
            // 
            this.connectBu.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.connectBu.Image = ((System.Drawing.Image)(resources.GetObject("connectBu.Image")));
            this.connectBu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.connectBu.Name = "connectBu";
            this.connectBu.Size = new System.Drawing.Size(62, 25);
            this.connectBu.Text = "连接设备";
            this.connectBu.Click += new System.EventHandler(this.connectBu_Click);
            // 
            // RefreshBu
            // 
            this.RefreshBu.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RefreshBu.Image = ((System.Drawing.Image)(resources.GetObject("RefreshBu.Image")));
            this.RefreshBu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RefreshBu.Name = "RefreshBu";
            this.RefreshBu.Size = new System.Drawing.Size(62, 25);
            this.RefreshBu.Text = StringTable.StringLookup.e8Z2cyNK3(6506);
            this.RefreshBu.ToolTipText = StringTable.StringLookup.e8Z2cyNK3(6514);
            this.RefreshBu.Click += new System.EventHandler(this.RefreshBu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 28);
            // 
            // StartBu
            // 
            this.StartBu.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StartBu.Image = ((System.Drawing.Image)(resources.GetObject("StartBu.Image")));
            this.StartBu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.StartBu.Name = "StartBu";
            this.StartBu.Size = new System.Drawing.Size(94, 25);
            this.StartBu.Text = "printing";
            this.StartBu.Click += new System.EventHandler(this.StartBu_Click);
            // 
            // PauseBu
            // 
            this.PauseBu.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PauseBu.Image = ((System.Drawing.Image)(resources.GetObject("PauseBu.Image")));
            this.PauseBu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PauseBu.Name = "PauseBu";
            this.PauseBu.Size = new System.Drawing.Size(62, 25);
            this.PauseBu.Text = StringTable.StringLookup.e8Z2cyNK3(6664);
            this.PauseBu.Click += new System.EventHandler(this.PauseBu_Click);
            // 
            // StopBu
            // 
            this.StopBu.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StopBu.Image = ((System.Drawing.Image)(resources.GetObject("StopBu.Image")));
            this.StopBu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.StopBu.Name = "StopBu";
            this.StopBu.Size = new System.Drawing.Size(62, 25);
            this.StopBu.Text = StringTable.StringLookup.e8Z2cyNK3(6716);
            this.StopBu.Click += new System.EventHandler(this.StopBu_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 28);
            // 
            // OpenBu
            // 
            this.OpenBu.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OpenBu.Image = ((System.Drawing.Image)(resources.GetObject("OpenBu.Image")));
            this.OpenBu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.OpenBu.Name = "OpenBu";
            this.OpenBu.Size = new System.Drawing.Size(94, 25);
            this.OpenBu.Text = StringTable.StringLookup.e8Z2cyNK3(6810);
            this.OpenBu.ToolTipText = StringTable.StringLookup.e8Z2cyNK3(6810);
            this.OpenBu.Click += new System.EventHandler(this.OpenBu_Click);
            // 
            // Set0Bu
            // 
            this.Set0Bu.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Set0Bu.Image = ((System.Drawing.Image)(resources.GetObject("Set0Bu.Image")));
            this.Set0Bu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Set0Bu.Name = "Set0Bu";
            this.Set0Bu.Size = new System.Drawing.Size(110, 25);
            this.Set0Bu.Text = StringTable.StringLookup.e8Z2cyNK3(6866);
            this.Set0Bu.Click += new System.EventHandler(this.Set0Bu_Click);
            // 
            // Go0Bu
            // 
            this.Go0Bu.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Go0Bu.Image = ((System.Drawing.Image)(resources.GetObject("Go0Bu.Image")));
            this.Go0Bu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Go0Bu.Name = "Go0Bu";
            this.Go0Bu.Size = new System.Drawing.Size(94, 25);
            this.Go0Bu.Text = StringTable.StringLookup.e8Z2cyNK3(6920);
            this.Go0Bu.Click += new System.EventHandler(this.Go0Bu_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RunTime,
            this.toolLableKeDu,
            this.RunBar,
            this.toolBarLable,
            this.toolStripStatusLabel1,
            this.currentLineLable});
            this.statusStrip1.Location = new System.Drawing.Point(0, 631);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(960, 22);
            this.statusStrip1.TabIndex = 21;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // RunTime
            // 
            this.RunTime.Name = "RunTime";
            this.RunTime.Size = new System.Drawing.Size(51, 17);
            this.RunTime.Text = StringTable.StringLookup.e8Z2cyNK3(6978);
            // 
            // toolLableKeDu
            // 
            this.toolLableKeDu.Name = "toolLableKeDu";
            this.toolLableKeDu.Size = new System.Drawing.Size(59, 17);
            this.toolLableKeDu.Text = StringTable.StringLookup.e8Z2cyNK3(7020);
            this.toolLableKeDu.Visible = false;
            // 
            // RunBar
            // 
            this.RunBar.AutoToolTip = true;
            this.RunBar.Name = "RunBar";
            this.RunBar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RunBar.Size = new System.Drawing.Size(100, 16);
            this.RunBar.Visible = false;
            // 
            // toolBarLable
            // 
            this.toolBarLable.Name = "toolBarLable";
            this.toolBarLable.Size = new System.Drawing.Size(26, 17);
            this.toolBarLable.Text = StringTable.StringLookup.e8Z2cyNK3(7078);
            this.toolBarLable.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(56, 17);
            this.toolStripStatusLabel1.Text = StringTable.StringLookup.e8Z2cyNK3(7132);
            // 
            // currentLineLable
            // 
            this.currentLineLable.Name = "currentLineLable";
            this.currentLineLable.Size = new System.Drawing.Size(15, 17);
            this.currentLineLable.Text = "0";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.labelX);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.labelY);
            this.groupBox1.Controls.Add(this.labelZ);
            this.groupBox1.Location = new System.Drawing.Point(636, 95);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(296, 100);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = StringTable.StringLookup.e8Z2cyNK3(7202);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Bu_LoadImg,
            this.Bu_LoadNC,
            this.toolStripSeparator3,
            this.Bu_Weak,
            this.Bu_Preview});
            this.toolStrip2.Location = new System.Drawing.Point(0, 57);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(960, 28);
            this.toolStrip2.TabIndex = 24;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // Bu_LoadImg
            // 
            this.Bu_LoadImg.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Bu_LoadImg.Image = Bitmap2Gcode.Properties.Resources.ImageBitmap;
            this.Bu_LoadImg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Bu_LoadImg.Name = "Bu_LoadImg";
            this.Bu_LoadImg.Size = new System.Drawing.Size(94, 25);
            this.Bu_LoadImg.Text = StringTable.StringLookup.e8Z2cyNK3(3662);
            this.Bu_LoadImg.Click += new System.EventHandler(this.Bu_LoadImg_Click);
            // 
            // Bu_LoadNC
            // 
            this.Bu_LoadNC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Bu_LoadNC.Image = Bitmap2Gcode.Properties.Resources.GroupBitmap;
            this.Bu_LoadNC.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Bu_LoadNC.Name = "Bu_LoadNC";
            this.Bu_LoadNC.Size = new System.Drawing.Size(106, 25);
            this.Bu_LoadNC.Text = StringTable.StringLookup.e8Z2cyNK3(7284);
            this.Bu_LoadNC.Click += new System.EventHandler(this.buOpenG_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 28);
            // 
            // Bu_Weak
            // 
            this.Bu_Weak.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Bu_Weak.Image = Bitmap2Gcode.Properties.Resources.light;
            this.Bu_Weak.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Bu_Weak.Name = "Bu_Weak";
            this.Bu_Weak.Size = new System.Drawing.Size(94, 25);
            this.Bu_Weak.Text = "当前打印强度大，点此变弱（可用于凸透镜聚焦刻字）";
            this.Bu_Weak.Click += new System.EventHandler(this.Bu_Weak_Click);
            // 
            // Bu_Preview
            // 
            this.Bu_Preview.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Bu_Preview.Image = Bitmap2Gcode.Properties.Resources.LookBitmap;
            this.Bu_Preview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Bu_Preview.Name = "Bu_Preview";
            this.Bu_Preview.Size = new System.Drawing.Size(94, 25);
            this.Bu_Preview.Text = StringTable.StringLookup.e8Z2cyNK3(7382);
            this.Bu_Preview.Click += new System.EventHandler(this.Preview_Click);
            // 
            // textB
            // 
            this.textB.Location = new System.Drawing.Point(638, 233);
            this.textB.Multiline = true;
            this.textB.Name = "textB";
            this.textB.Size = new System.Drawing.Size(298, 65);
            this.textB.TabIndex = 25;
            this.textB.TextChanged += new System.EventHandler(this.textB_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(634, 214);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 26;
            this.label3.Text = StringTable.StringLookup.e8Z2cyNK3(7424);
            // 
            // cB_FontFamily
            // 
            this.cB_FontFamily.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_FontFamily.FormattingEnabled = true;
            this.cB_FontFamily.Location = new System.Drawing.Point(672, 210);
            this.cB_FontFamily.Name = "cB_FontFamily";
            this.cB_FontFamily.Size = new System.Drawing.Size(94, 20);
            this.cB_FontFamily.TabIndex = 27;
            this.cB_FontFamily.SelectedIndexChanged += new System.EventHandler(this.cB_FontFamily_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(766, 214);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 28;
            this.label4.Text = StringTable.StringLookup.e8Z2cyNK3(7480);
            // 
            // cB_FontSize
            // 
            this.cB_FontSize.FormattingEnabled = true;
            this.cB_FontSize.Items.AddRange(new object[] {
            StringTable.StringLookup.e8Z2cyNK3(7490),
            StringTable.StringLookup.e8Z2cyNK3(7496),
            StringTable.StringLookup.e8Z2cyNK3(7504),
            StringTable.StringLookup.e8Z2cyNK3(7512),
            StringTable.StringLookup.e8Z2cyNK3(7520),
            StringTable.StringLookup.e8Z2cyNK3(7528),
            StringTable.StringLookup.e8Z2cyNK3(7536),
            StringTable.StringLookup.e8Z2cyNK3(7544),
            StringTable.StringLookup.e8Z2cyNK3(7552),
            StringTable.StringLookup.e8Z2cyNK3(7560),
            StringTable.StringLookup.e8Z2cyNK3(7568),
            StringTable.StringLookup.e8Z2cyNK3(7576),
            StringTable.StringLookup.e8Z2cyNK3(7584),
            StringTable.StringLookup.e8Z2cyNK3(7592),
            StringTable.StringLookup.e8Z2cyNK3(7600),
            "600",
            StringTable.StringLookup.e8Z2cyNK3(7608),
            "1000",
            StringTable.StringLookup.e8Z2cyNK3(7618)});
            this.cB_FontSize.Location = new System.Drawing.Point(803, 210);
            this.cB_FontSize.Name = "cB_FontSize";
            this.cB_FontSize.Size = new System.Drawing.Size(38, 20);
            this.cB_FontSize.TabIndex = 29;
            this.cB_FontSize.Text = "14";
            this.cB_FontSize.TextChanged += new System.EventHandler(this.cB_FontSize_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(846, 214);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 30;
            this.label6.Text = StringTable.StringLookup.e8Z2cyNK3(7670);
            // 
            // cB_Stype
            // 
            this.cB_Stype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_Stype.FormattingEnabled = true;
            this.cB_Stype.Items.AddRange(new object[] {
            "常规",
            "粗体",
            "斜体"});
            this.cB_Stype.Location = new System.Drawing.Point(884, 210);
            this.cB_Stype.Name = "cB_Stype";
            this.cB_Stype.Size = new System.Drawing.Size(50, 20);
            this.cB_Stype.TabIndex = 31;
            this.cB_Stype.SelectedIndexChanged += new System.EventHandler(this.cB_Stype_SelectedIndexChanged);
            // 
            // pic_dian
            // 
            this.pic_dian.BackColor = System.Drawing.Color.Transparent;
            this.pic_dian.Image = Bitmap2Gcode.Properties.Resources.DotBitmap;
            this.pic_dian.Location = new System.Drawing.Point(-8, 392);
            this.pic_dian.Name = "pic_dian";
            this.pic_dian.Size = new System.Drawing.Size(16, 16);
            this.pic_dian.TabIndex = 32;
            this.pic_dian.TabStop = false;
            this.pic_dian.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_dian_MouseDown);
            this.pic_dian.MouseLeave += new System.EventHandler(this.pic_dian_MouseLeave);
            this.pic_dian.MouseHover += new System.EventHandler(this.pic_dian_MouseHover);
            this.pic_dian.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_dian_MouseMove);
            this.pic_dian.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_dian_MouseUp);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(600, 400);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.pic_dian);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(12, 214);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 400);
            this.panel1.TabIndex = 33;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(756, 314);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 34;
            this.label7.Text = StringTable.StringLookup.e8Z2cyNK3(7778);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 653);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cB_Stype);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cB_FontSize);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cB_FontFamily);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.textB);
            this.Controls.Add(this.maxDistanceText);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.buDown);
            this.Controls.Add(this.buUp);
            this.Controls.Add(this.buRight);
            this.Controls.Add(this.buLeft);
            this.Controls.Add(this.tabSET);
            this.Controls.Add(this.groupPicEdit);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.StringLookup.e8Z2cyNK3(7830);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupPicEdit.ResumeLayout(false);
            this.groupPicEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarImg)).EndInit();
            this.tabSET.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_dian)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
