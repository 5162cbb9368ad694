/*
 * Hosts a Windows Forms browser for chart samples. A tree lists the samples, and picking one reads
 * its C# or VB.NET source from disk and shows it in an editable code box. The source is then
 * compiled in memory and its CreateChart method is called with one to six new Chart objects, which
 * are stacked in the white image panel. The selection handler fills the file name, path and VB
 * flag fields that ReadCodeFile uses to build the file path, and ReadCodeFile stores the text that
 * CompileFile compiles, so these steps run in that order. The language tab, icon strip and print
 * events all work from the same code box and stored source text.
 */
using dotnetCHARTING.WinForms;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace dotnetChartingSamples
{
	/// <summary>
	/// Summary description for FormTest.
	/// </summary>
	public class FormTest : Form
	{
        private PictureBox pictureBoxTopRight;
        private PictureBox pictureBoxTabIcons;
        private PictureBox pictureBoxCSharpTab;
        private Panel panelImage;
        private PictureBox pictureBoxLeftPanelCode;
        private PictureBox pictureBoxRightPanelCode;
        private PictureBox pictureBoxTopLeft;
        private PictureBox pictureBoxBottonPanelCode;
        private PictureBox pictureBoxBottomLeftPanelCode;
        private PictureBox pictureBoxTopPanel;
        private PictureBox pictureBoxLeftChart;
        private PictureBox pictureBoxTopChart;
        private PictureBox pictureBoxBottomChart;
        private PictureBox pictureBoxTopLeftChart;
        private PictureBox pictureBoxBottomLeftChart;
        private PictureBox pictureBoxBottomRightCode;
        private PictureBox pictureBoxRightTopChart;
        private PictureBox pictureBoxRightChart;
        private PictureBox pictureBoxBottomRightChart;
        private PictureBox pictureBoxTopRightCode;
		private System.ComponentModel.Container components;


		/// <summary>
		/// Created in LoadSetting rather than InitializeComponent, so it exists only after the
		/// constructor has called both.
		/// </summary>
		private RichTextBoxCtrl richTextBoxCode;
        private PictureBox pictureBoxVBTab;
        private Panel panelCode;
		internal SampleTree sampleTree2;
		private TextBox textBoxDescription;
		private Panel panelTree;
		private PictureBox pictureBoxToRepeat2;
		private PictureBox pictureBoxTopRepeat1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private PrintPreviewDialog printPreviewDialog1;
		private Label labelTest;
		internal enum LanguageName {CSHARP ,VBNET }
		internal enum CodeOutPut {RETURN_TEXT ,RICH_TEXT_BOX }
		/// <summary>
		/// Folder part of the selected node's tree path, ending in a separator or empty;
		/// ReadCodeFile puts it between the language folder and the file name.
		/// </summary>
		private string _pathCodeFile="";
		/// <summary>
		/// Source text that CompileFile compiles and that the clipboard icon copies; set by
		/// ReadCodeFile or by button1_Click from the edited box.
		/// </summary>
		private string _contentCurrentCodeFile="";
		/// <summary>
		/// Number of chart fields to place in the panel: reset to 0 by AddImages, then set from 1
		/// to 6 by CompileFile, and left at 0 when compiling fails or the source is empty.
		/// </summary>
		private int _numberOfChartObjectsInPanel;
		private LanguageName _currentLanguage;

		/// <summary>
		/// Taken from the selected node; false means no VB.NET source exists, and the tab and load
		/// paths then refuse to switch to VB.NET.
		/// </summary>
		private bool _IsVBNET = true;
		/// <summary>
		/// Always replaced by a new Chart on each successful compile; the other five are only
		/// replaced when CreateChart takes that many parameters, so they can still hold charts from
		/// an earlier sample.
		/// </summary>
		private dotnetCHARTING.WinForms.Chart _ObjChart1;
		private dotnetCHARTING.WinForms.Chart _ObjChart2;
		private dotnetCHARTING.WinForms.Chart _ObjChart3;
		private dotnetCHARTING.WinForms.Chart _ObjChart4;
		private dotnetCHARTING.WinForms.Chart _ObjChart5;
		private dotnetCHARTING.WinForms.Chart _ObjChart6;
		/// <summary>
		/// Sample class and file name without extension; an empty value makes ReadCodeFile return
		/// at once and AddImages do nothing.
		/// </summary>
		private string _currentCodeFileName="";
		private string _myFileName="";
		private Button button1;
		private TrackBar trackBarHeight;
		private TrackBar trackBarWidth;
		private Button button2;
		private Button button3;
		private Button buttonXMLTest;
		Bitmap _chartImage1;
		private Font _printFont;
		private StringReader streamToPrint;
		/// <summary>
		/// Character position reached in the code box across print pages; reset at the start of
		/// each print job.
		/// </summary>
		private int checkPrint;

		/// <summary>
		/// Constructor
		/// </summary>
		public FormTest()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must follow InitializeComponent, because it wires printDocument1 and fills panelTree
			// and panelCode, which that method creates.
			LoadSetting();
			// The track bars are hidden in the designer settings; these handlers resize only the
			// first chart.
			trackBarHeight.Scroll += new EventHandler(trackBarChangeHeight_Scroll);
			trackBarWidth.Scroll += new EventHandler (trackBarChangeWidth_Scroll);
		}
		
		private void trackBarChangeHeight_Scroll(object sender, EventArgs e)
		{
			 // Assigning the size does not redraw the chart by itself, so the chart is refreshed
			 // and the panel repainted after each scroll step.
			 _ObjChart1.Height= trackBarHeight.Value;
			_ObjChart1.RefreshChart();
			panelImage.Refresh();
		}

		private void trackBarChangeWidth_Scroll(object sender, EventArgs e)
		{
			 _ObjChart1.Width=trackBarWidth.Value;
			_ObjChart1.RefreshChart();
			panelImage.Refresh();
		}


        /// <summary>
        /// set up the general propreties for ctrls
        /// </summary>
        private void LoadSetting()
        {
            try
            {
                // Both print events share checkPrint: BeginPrint resets it and PrintPage moves it
                // forward page by page.
                printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
                printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);

                sampleTree2 = new SampleTree();
                sampleTree2.BackColor = System.Drawing.Color.FromArgb(228, 240, 252);
                sampleTree2.ShowPlusMinus = false;
                sampleTree2.ShowLines = false;
                sampleTree2.ShowRootLines = true;
                sampleTree2.TabIndex = 1;
                // Combines the form's own Anchor value with Bottom and Left, so the tree stretches
                // with the form's height.
                sampleTree2.Anchor = Anchor| AnchorStyles.Bottom | AnchorStyles.Left;
                sampleTree2.BorderStyle = BorderStyle.None;
                sampleTree2.ImageIndex = -1;
                sampleTree2.Location = new System.Drawing.Point(0, 0);
                sampleTree2.Name = "sampleTree2";
                sampleTree2.SelectedImageIndex = -1;
                sampleTree2.Size = new System.Drawing.Size(220, 500);
                sampleTree2.TabIndex = 1;
                // All sample loading starts from this event; see sampleTree2_AfterSelect_1.
                sampleTree2.AfterSelect += new TreeViewEventHandler(this.sampleTree2_AfterSelect_1);
                sampleTree2.ShowPlusMinus = true;
                // Called after the look is set and before the tree is added to panelTree.
                sampleTree2.LoadSettings();
                panelTree.Controls.AddRange(new Control[] { sampleTree2 });
                Size = new Size(800, 700);
                BackColor = System.Drawing.Color.FromArgb(228, 240, 252);
                panelCode.BackColor = System.Drawing.Color.FromArgb(239, 246, 252);
                textBoxDescription.Size = new Size(216, 56);
                textBoxDescription.BackColor = System.Drawing.Color.FromArgb(228, 240, 252);
                // One picture box serves as the language tab: the VB picture stays hidden at the
                // same spot, and TabCode_MouseUp swaps the image shown in the C# box.
                pictureBoxCSharpTab.Visible = true;
                pictureBoxVBTab.Visible = false;

                pictureBoxVBTab.Location = pictureBoxCSharpTab.Location;
                pictureBoxCSharpTab.Cursor = Cursors.Hand;
                // The tab and icon strips are image maps: MouseUp handlers decide the action from
                // the click's X position.
                pictureBoxCSharpTab.MouseUp += new MouseEventHandler(TabCode_MouseUp);
                pictureBoxTabIcons.Cursor = Cursors.Hand;
                pictureBoxTabIcons.MouseUp += new MouseEventHandler(TabIcons_MouseUp);
                pictureBoxTopLeft.Cursor = Cursors.Hand;

                richTextBoxCode = new RichTextBoxCtrl();
                richTextBoxCode.BackColor = System.Drawing.Color.FromArgb(239, 247, 252);
                richTextBoxCode.Anchor = Anchor | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right ;
                richTextBoxCode.BorderStyle = BorderStyle.None;
                richTextBoxCode.Location = new Point(0, 2);
                richTextBoxCode.Name = "richTextBoxCode";
                richTextBoxCode.ReadOnly = false;
                // Starts two pixels down and is two pixels shorter than panelCode, so it fills the
                // panel below a thin top margin; the anchors then keep it sized with the panel.
                richTextBoxCode.Size = new Size(panelCode.Size.Width, panelCode.Size.Height - 2);
                richTextBoxCode.TabIndex = 2;
                richTextBoxCode.ScrollBars = RichTextBoxScrollBars.Both;
                richTextBoxCode.Text = "";
                // The handler is empty, so edits are not compiled until the hidden Refresh button
                // runs.
                richTextBoxCode.TextChanged += new System.EventHandler(this.richTextBoxCode_TextChanged);
                panelCode.Controls.AddRange(new Control[] { richTextBoxCode });

                labelTest = new System.Windows.Forms.Label();
                labelTest.Anchor = Anchor | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;

                labelTest.ForeColor = System.Drawing.Color.Red;
                // Placed along the bottom edge of the 924 by 677 client area as a one-line red
                // status strip.
                labelTest.Location = new System.Drawing.Point(0, 661);
                labelTest.Name = "labelTest";
                labelTest.Size = new System.Drawing.Size(924, 16);
                labelTest.TabIndex = 16;
                Controls.AddRange(new Control[] { labelTest });
                _currentLanguage = LanguageName.CSHARP;
            }
            catch (System.Exception caughtEx)
            {
                // Any failure while building the controls is shown in a message box, and
                // construction goes on with whatever was set up.
                MessageBox.Show(caughtEx.Message);
            }
		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			// Disposes whichever of the second to sixth chart fields are set, after the designer
			// components and before the base form.
			if(_ObjChart2!=null)
				_ObjChart2.Dispose();
			if(_ObjChart3!=null)
				_ObjChart3.Dispose();
			if(_ObjChart4!=null)
				_ObjChart4.Dispose();
			if(_ObjChart5!=null)
				_ObjChart5.Dispose();
			if(_ObjChart6!=null)
				_ObjChart6.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTest));
            this.pictureBoxTopLeft = new System.Windows.Forms.PictureBox();
            this.pictureBoxTopRight = new System.Windows.Forms.PictureBox();
            this.pictureBoxToRepeat2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxTopRightCode = new System.Windows.Forms.PictureBox();
            this.pictureBoxRightPanelCode = new System.Windows.Forms.PictureBox();
            this.pictureBoxBottonPanelCode = new System.Windows.Forms.PictureBox();
            this.pictureBoxBottomLeftPanelCode = new System.Windows.Forms.PictureBox();
            this.pictureBoxCSharpTab = new System.Windows.Forms.PictureBox();
            this.pictureBoxLeftPanelCode = new System.Windows.Forms.PictureBox();
            this.pictureBoxTabIcons = new System.Windows.Forms.PictureBox();
            this.pictureBoxTopPanel = new System.Windows.Forms.PictureBox();
            this.panelImage = new System.Windows.Forms.Panel();
            this.pictureBoxTopChart = new System.Windows.Forms.PictureBox();
            this.pictureBoxLeftChart = new System.Windows.Forms.PictureBox();
            this.pictureBoxTopLeftChart = new System.Windows.Forms.PictureBox();
            this.pictureBoxBottomLeftChart = new System.Windows.Forms.PictureBox();
            this.pictureBoxBottomChart = new System.Windows.Forms.PictureBox();
            this.pictureBoxBottomRightCode = new System.Windows.Forms.PictureBox();
            this.pictureBoxRightTopChart = new System.Windows.Forms.PictureBox();
            this.pictureBoxRightChart = new System.Windows.Forms.PictureBox();
            this.pictureBoxBottomRightChart = new System.Windows.Forms.PictureBox();
            this.pictureBoxVBTab = new System.Windows.Forms.PictureBox();
            this.panelCode = new System.Windows.Forms.Panel();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.panelTree = new System.Windows.Forms.Panel();
            this.pictureBoxTopRepeat1 = new System.Windows.Forms.PictureBox();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.button1 = new System.Windows.Forms.Button();
            this.trackBarHeight = new System.Windows.Forms.TrackBar();
            this.trackBarWidth = new System.Windows.Forms.TrackBar();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.buttonXMLTest = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTopLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTopRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxToRepeat2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTopRightCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRightPanelCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottonPanelCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottomLeftPanelCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCSharpTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeftPanelCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTabIcons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTopPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTopChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeftChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTopLeftChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottomLeftChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottomChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottomRightCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRightTopChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRightChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottomRightChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVBTab)).BeginInit();
            this.panelCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTopRepeat1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxTopLeft
            // 
            this.pictureBoxTopLeft.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxTopLeft.Image")));
            this.pictureBoxTopLeft.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxTopLeft.Name = "pictureBoxTopLeft";
            this.pictureBoxTopLeft.Size = new System.Drawing.Size(123, 52);
            this.pictureBoxTopLeft.TabIndex = 3;
            this.pictureBoxTopLeft.TabStop = false;
            this.pictureBoxTopLeft.Click += new System.EventHandler(this.pictureBoxTopLeft_Click);
            // 
            // pictureBoxTopRight
            // 
            this.pictureBoxTopRight.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pictureBoxTopRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxTopRight.BackgroundImage")));
            this.pictureBoxTopRight.Location = new System.Drawing.Point(748, 0);
            this.pictureBoxTopRight.Name = "pictureBoxTopRight";
            this.pictureBoxTopRight.Size = new System.Drawing.Size(176, 52);
            this.pictureBoxTopRight.TabIndex = 4;
            this.pictureBoxTopRight.TabStop = false;
            // 
            // pictureBoxToRepeat2
            // 
            this.pictureBoxToRepeat2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pictureBoxToRepeat2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxToRepeat2.BackgroundImage")));
            this.pictureBoxToRepeat2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxToRepeat2.Image")));
            this.pictureBoxToRepeat2.Location = new System.Drawing.Point(0, 50);
            this.pictureBoxToRepeat2.Name = "pictureBoxToRepeat2";
            this.pictureBoxToRepeat2.Size = new System.Drawing.Size(1000, 13);
            this.pictureBoxToRepeat2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxToRepeat2.TabIndex = 5;
            this.pictureBoxToRepeat2.TabStop = false;
            // 
            // pictureBoxTopRightCode
            // 
            this.pictureBoxTopRightCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pictureBoxTopRightCode.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxTopRightCode.Image")));
            this.pictureBoxTopRightCode.Location = new System.Drawing.Point(889, 462);
            this.pictureBoxTopRightCode.Name = "pictureBoxTopRightCode";
            this.pictureBoxTopRightCode.Size = new System.Drawing.Size(15, 5);
            this.pictureBoxTopRightCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxTopRightCode.TabIndex = 9;
            this.pictureBoxTopRightCode.TabStop = false;
            // 
            // pictureBoxRightPanelCode
            // 
            this.pictureBoxRightPanelCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.pictureBoxRightPanelCode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxRightPanelCode.BackgroundImage")));
            this.pictureBoxRightPanelCode.Location = new System.Drawing.Point(896, 467);
            this.pictureBoxRightPanelCode.Name = "pictureBoxRightPanelCode";
            this.pictureBoxRightPanelCode.Size = new System.Drawing.Size(10, 186);
            this.pictureBoxRightPanelCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxRightPanelCode.TabIndex = 4;
            this.pictureBoxRightPanelCode.TabStop = false;
            // 
            // pictureBoxBottonPanelCode
            // 
            this.pictureBoxBottonPanelCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxBottonPanelCode.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxBottonPanelCode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxBottonPanelCode.BackgroundImage")));
            this.pictureBoxBottonPanelCode.Location = new System.Drawing.Point(246, 652);
            this.pictureBoxBottonPanelCode.Name = "pictureBoxBottonPanelCode";
            this.pictureBoxBottonPanelCode.Size = new System.Drawing.Size(644, 8);
            this.pictureBoxBottonPanelCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxBottonPanelCode.TabIndex = 5;
            this.pictureBoxBottonPanelCode.TabStop = false;
            // 
            // pictureBoxBottomLeftPanelCode
            // 
            this.pictureBoxBottomLeftPanelCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxBottomLeftPanelCode.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBottomLeftPanelCode.Image")));
            this.pictureBoxBottomLeftPanelCode.Location = new System.Drawing.Point(232, 652);
            this.pictureBoxBottomLeftPanelCode.Name = "pictureBoxBottomLeftPanelCode";
            this.pictureBoxBottomLeftPanelCode.Size = new System.Drawing.Size(14, 10);
            this.pictureBoxBottomLeftPanelCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxBottomLeftPanelCode.TabIndex = 6;
            this.pictureBoxBottomLeftPanelCode.TabStop = false;
            // 
            // pictureBoxCSharpTab
            // 
            this.pictureBoxCSharpTab.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCSharpTab.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCSharpTab.Image")));
            this.pictureBoxCSharpTab.Location = new System.Drawing.Point(231, 428);
            this.pictureBoxCSharpTab.Name = "pictureBoxCSharpTab";
            this.pictureBoxCSharpTab.Size = new System.Drawing.Size(324, 39);
            this.pictureBoxCSharpTab.TabIndex = 2;
            this.pictureBoxCSharpTab.TabStop = false;
            // 
            // pictureBoxLeftPanelCode
            // 
            this.pictureBoxLeftPanelCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxLeftPanelCode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxLeftPanelCode.BackgroundImage")));
            this.pictureBoxLeftPanelCode.Location = new System.Drawing.Point(232, 464);
            this.pictureBoxLeftPanelCode.Name = "pictureBoxLeftPanelCode";
            this.pictureBoxLeftPanelCode.Size = new System.Drawing.Size(11, 188);
            this.pictureBoxLeftPanelCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLeftPanelCode.TabIndex = 3;
            this.pictureBoxLeftPanelCode.TabStop = false;
            // 
            // pictureBoxTabIcons
            // 
            this.pictureBoxTabIcons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxTabIcons.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxTabIcons.Image")));
            this.pictureBoxTabIcons.Location = new System.Drawing.Point(796, 428);
            this.pictureBoxTabIcons.Name = "pictureBoxTabIcons";
            this.pictureBoxTabIcons.Size = new System.Drawing.Size(100, 28);
            this.pictureBoxTabIcons.TabIndex = 1;
            this.pictureBoxTabIcons.TabStop = false;
            this.pictureBoxTabIcons.Click += new System.EventHandler(this.pictureBoxTabIcons_Click);
            // 
            // pictureBoxTopPanel
            // 
            this.pictureBoxTopPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxTopPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxTopPanel.BackgroundImage")));
            this.pictureBoxTopPanel.Location = new System.Drawing.Point(244, 428);
            this.pictureBoxTopPanel.Name = "pictureBoxTopPanel";
            this.pictureBoxTopPanel.Size = new System.Drawing.Size(648, 39);
            this.pictureBoxTopPanel.TabIndex = 8;
            this.pictureBoxTopPanel.TabStop = false;
            // 
            // panelImage
            // 
            this.panelImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelImage.AutoScroll = true;
            this.panelImage.BackColor = System.Drawing.Color.White;
            this.panelImage.Location = new System.Drawing.Point(240, 86);
            this.panelImage.Name = "panelImage";
            this.panelImage.Size = new System.Drawing.Size(656, 327);
            this.panelImage.TabIndex = 7;
            this.panelImage.Paint += new System.Windows.Forms.PaintEventHandler(this.panelImage_Paint);
            // 
            // pictureBoxTopChart
            // 
            this.pictureBoxTopChart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxTopChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxTopChart.BackgroundImage")));
            this.pictureBoxTopChart.Location = new System.Drawing.Point(242, 76);
            this.pictureBoxTopChart.Name = "pictureBoxTopChart";
            this.pictureBoxTopChart.Size = new System.Drawing.Size(654, 10);
            this.pictureBoxTopChart.TabIndex = 1;
            this.pictureBoxTopChart.TabStop = false;
            // 
            // pictureBoxLeftChart
            // 
            this.pictureBoxLeftChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxLeftChart.BackgroundImage")));
            this.pictureBoxLeftChart.Location = new System.Drawing.Point(232, 86);
            this.pictureBoxLeftChart.Name = "pictureBoxLeftChart";
            this.pictureBoxLeftChart.Size = new System.Drawing.Size(10, 326);
            this.pictureBoxLeftChart.TabIndex = 0;
            this.pictureBoxLeftChart.TabStop = false;
            // 
            // pictureBoxTopLeftChart
            // 
            this.pictureBoxTopLeftChart.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxTopLeftChart.Image")));
            this.pictureBoxTopLeftChart.Location = new System.Drawing.Point(232, 76);
            this.pictureBoxTopLeftChart.Name = "pictureBoxTopLeftChart";
            this.pictureBoxTopLeftChart.Size = new System.Drawing.Size(10, 11);
            this.pictureBoxTopLeftChart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxTopLeftChart.TabIndex = 2;
            this.pictureBoxTopLeftChart.TabStop = false;
            // 
            // pictureBoxBottomLeftChart
            // 
            this.pictureBoxBottomLeftChart.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBottomLeftChart.Image")));
            this.pictureBoxBottomLeftChart.Location = new System.Drawing.Point(232, 412);
            this.pictureBoxBottomLeftChart.Name = "pictureBoxBottomLeftChart";
            this.pictureBoxBottomLeftChart.Size = new System.Drawing.Size(10, 9);
            this.pictureBoxBottomLeftChart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxBottomLeftChart.TabIndex = 3;
            this.pictureBoxBottomLeftChart.TabStop = false;
            // 
            // pictureBoxBottomChart
            // 
            this.pictureBoxBottomChart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxBottomChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxBottomChart.BackgroundImage")));
            this.pictureBoxBottomChart.Location = new System.Drawing.Point(242, 412);
            this.pictureBoxBottomChart.Name = "pictureBoxBottomChart";
            this.pictureBoxBottomChart.Size = new System.Drawing.Size(654, 8);
            this.pictureBoxBottomChart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxBottomChart.TabIndex = 2;
            this.pictureBoxBottomChart.TabStop = false;
            // 
            // pictureBoxBottomRightCode
            // 
            this.pictureBoxBottomRightCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxBottomRightCode.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBottomRightCode.Image")));
            this.pictureBoxBottomRightCode.Location = new System.Drawing.Point(890, 652);
            this.pictureBoxBottomRightCode.Name = "pictureBoxBottomRightCode";
            this.pictureBoxBottomRightCode.Size = new System.Drawing.Size(18, 10);
            this.pictureBoxBottomRightCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxBottomRightCode.TabIndex = 9;
            this.pictureBoxBottomRightCode.TabStop = false;
            // 
            // pictureBoxRightTopChart
            // 
            this.pictureBoxRightTopChart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxRightTopChart.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRightTopChart.Image")));
            this.pictureBoxRightTopChart.Location = new System.Drawing.Point(896, 76);
            this.pictureBoxRightTopChart.Name = "pictureBoxRightTopChart";
            this.pictureBoxRightTopChart.Size = new System.Drawing.Size(11, 11);
            this.pictureBoxRightTopChart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxRightTopChart.TabIndex = 10;
            this.pictureBoxRightTopChart.TabStop = false;
            // 
            // pictureBoxRightChart
            // 
            this.pictureBoxRightChart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxRightChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxRightChart.BackgroundImage")));
            this.pictureBoxRightChart.Location = new System.Drawing.Point(896, 86);
            this.pictureBoxRightChart.Name = "pictureBoxRightChart";
            this.pictureBoxRightChart.Size = new System.Drawing.Size(10, 326);
            this.pictureBoxRightChart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxRightChart.TabIndex = 11;
            this.pictureBoxRightChart.TabStop = false;
            // 
            // pictureBoxBottomRightChart
            // 
            this.pictureBoxBottomRightChart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxBottomRightChart.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBottomRightChart.Image")));
            this.pictureBoxBottomRightChart.Location = new System.Drawing.Point(896, 412);
            this.pictureBoxBottomRightChart.Name = "pictureBoxBottomRightChart";
            this.pictureBoxBottomRightChart.Size = new System.Drawing.Size(11, 9);
            this.pictureBoxBottomRightChart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxBottomRightChart.TabIndex = 12;
            this.pictureBoxBottomRightChart.TabStop = false;
            // 
            // pictureBoxVBTab
            // 
            this.pictureBoxVBTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxVBTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(252)))));
            this.pictureBoxVBTab.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxVBTab.Image")));
            this.pictureBoxVBTab.Location = new System.Drawing.Point(104, 48);
            this.pictureBoxVBTab.Name = "pictureBoxVBTab";
            this.pictureBoxVBTab.Size = new System.Drawing.Size(245, 40);
            this.pictureBoxVBTab.TabIndex = 1;
            this.pictureBoxVBTab.TabStop = false;
            this.pictureBoxVBTab.Visible = false;
            // 
            // panelCode
            // 
            this.panelCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(252)))));
            this.panelCode.Controls.Add(this.pictureBoxVBTab);
            this.panelCode.Location = new System.Drawing.Point(243, 467);
            this.panelCode.Name = "panelCode";
            this.panelCode.Size = new System.Drawing.Size(653, 185);
            this.panelCode.TabIndex = 6;
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxDescription.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxDescription.BackgroundImage")));
            this.textBoxDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxDescription.Location = new System.Drawing.Point(12, 604);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(216, 56);
            this.textBoxDescription.TabIndex = 14;
            // 
            // panelTree
            // 
            this.panelTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.panelTree.Location = new System.Drawing.Point(5, 72);
            this.panelTree.Name = "panelTree";
            this.panelTree.Size = new System.Drawing.Size(224, 524);
            this.panelTree.TabIndex = 1;
            // 
            // pictureBoxTopRepeat1
            // 
            this.pictureBoxTopRepeat1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxTopRepeat1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxTopRepeat1.BackgroundImage")));
            this.pictureBoxTopRepeat1.Location = new System.Drawing.Point(120, 0);
            this.pictureBoxTopRepeat1.Name = "pictureBoxTopRepeat1";
            this.pictureBoxTopRepeat1.Size = new System.Drawing.Size(628, 52);
            this.pictureBoxTopRepeat1.TabIndex = 15;
            this.pictureBoxTopRepeat1.TabStop = false;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(568, 432);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 16;
            this.button1.Text = "Refresh";
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // trackBarHeight
            // 
            this.trackBarHeight.Location = new System.Drawing.Point(220, 4);
            this.trackBarHeight.Maximum = 4000;
            this.trackBarHeight.Minimum = 10;
            this.trackBarHeight.Name = "trackBarHeight";
            this.trackBarHeight.Size = new System.Drawing.Size(124, 45);
            this.trackBarHeight.TabIndex = 17;
            this.trackBarHeight.Value = 10;
            this.trackBarHeight.Visible = false;
            // 
            // trackBarWidth
            // 
            this.trackBarWidth.Location = new System.Drawing.Point(364, 4);
            this.trackBarWidth.Maximum = 4000;
            this.trackBarWidth.Name = "trackBarWidth";
            this.trackBarWidth.Size = new System.Drawing.Size(104, 45);
            this.trackBarWidth.TabIndex = 18;
            this.trackBarWidth.Visible = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(488, 12);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 19;
            this.button2.Text = "XML";
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(576, 12);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 20;
            this.button3.Text = "XML 2";
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // buttonXMLTest
            // 
            this.buttonXMLTest.Location = new System.Drawing.Point(676, 12);
            this.buttonXMLTest.Name = "buttonXMLTest";
            this.buttonXMLTest.Size = new System.Drawing.Size(75, 23);
            this.buttonXMLTest.TabIndex = 21;
            this.buttonXMLTest.Text = "Test XML";
            this.buttonXMLTest.Visible = false;
            this.buttonXMLTest.Click += new System.EventHandler(this.buttonXMLTest_Click);
            // 
            // FormTest
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(240)))), ((int)(((byte)(252)))));
            this.ClientSize = new System.Drawing.Size(924, 677);
            this.Controls.Add(this.buttonXMLTest);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.trackBarWidth);
            this.Controls.Add(this.trackBarHeight);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pictureBoxToRepeat2);
            this.Controls.Add(this.pictureBoxTopRepeat1);
            this.Controls.Add(this.panelTree);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.pictureBoxBottomRightCode);
            this.Controls.Add(this.pictureBoxBottomRightChart);
            this.Controls.Add(this.pictureBoxBottomChart);
            this.Controls.Add(this.pictureBoxBottomLeftChart);
            this.Controls.Add(this.pictureBoxRightTopChart);
            this.Controls.Add(this.pictureBoxTopChart);
            this.Controls.Add(this.pictureBoxTopLeftChart);
            this.Controls.Add(this.panelCode);
            this.Controls.Add(this.pictureBoxLeftChart);
            this.Controls.Add(this.pictureBoxRightChart);
            this.Controls.Add(this.panelImage);
            this.Controls.Add(this.pictureBoxLeftPanelCode);
            this.Controls.Add(this.pictureBoxCSharpTab);
            this.Controls.Add(this.pictureBoxBottonPanelCode);
            this.Controls.Add(this.pictureBoxBottomLeftPanelCode);
            this.Controls.Add(this.pictureBoxRightPanelCode);
            this.Controls.Add(this.pictureBoxTopRightCode);
            this.Controls.Add(this.pictureBoxTabIcons);
            this.Controls.Add(this.pictureBoxTopPanel);
            this.Controls.Add(this.pictureBoxTopLeft);
            this.Controls.Add(this.pictureBoxTopRight);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(700, 520);
            this.Name = "FormTest";
            this.Text = ".netCharting WinForm Samples";
            this.Load += new System.EventHandler(this.FormTest_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTopLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTopRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxToRepeat2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTopRightCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRightPanelCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottonPanelCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottomLeftPanelCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCSharpTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeftPanelCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTabIcons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTopPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTopChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeftChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTopLeftChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottomLeftChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottomChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottomRightCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRightTopChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRightChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottomRightChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVBTab)).EndInit();
            this.panelCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTopRepeat1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		/// <summary>
		/// Load method
		/// </summary>
		private void FormTest_Load(object sender, EventArgs e)
		{
		}

		
		/// <summary> 
		/// The main entry point for the application..
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// STAThread on Main is needed for Windows Forms dialogs and for the clipboard use in
			// TabIcons_MouseUp.
			Application.Run(new FormTest());
		}

		#region reading, getting data code files

		/// <summary>
		/// read the file name from filname variable and return the content file
		/// </summary>
		/// <returns></returns>
		private string ReadCodeFile(CodeOutPut myOutPut)
		{
			// Returns "" without touching the code box when VB.NET is chosen but the node has no
			// VB.NET source.
			if ( (_currentLanguage==LanguageName.VBNET) && ( !_IsVBNET))
				return "";
			if(_currentCodeFileName==string.Empty )
				return "";
			string _fileName = _currentCodeFileName;

			if(_currentLanguage==LanguageName.VBNET) 
			{
				// For example, with _pathCodeFile "Bar\Basic\" and name "Sample1", VB.NET opens
				// "VBNET/Bar\Basic\Sample1.vb", relative to the process's current directory.
				_fileName = @"VBNET/" + _pathCodeFile + _fileName + ".vb";
			}
			else 
				_fileName = @"CSharp/" + _pathCodeFile + _fileName +".cs";
			FileStream fsr=null;

			try
			{
				fsr = new FileStream(_fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
			catch(Exception caughtEx)
			{
				// A missing or locked file shows the exception text, and in box mode also clears
				// the code box, then returns "".
				MessageBox.Show(caughtEx.Message);
				if(myOutPut == CodeOutPut.RICH_TEXT_BOX)
					richTextBoxCode.Text="";
				return "";
			}
			if (fsr != null)
			{
				// Reads the whole file into a buffer sized to its length.
				Byte[] b1 = new Byte[fsr.Length];
				fsr.Read(b1, 0, (int) fsr.Length);
				fsr.Close();
				// The file is read as UTF-8, without a leading byte order mark.
				string codeText = Encoding.UTF8.GetString(b1).TrimStart('\uFEFF');
				// In box mode the text goes to the box and to _contentCurrentCodeFile, and the
				// method still returns ""; only RETURN_TEXT mode returns the text itself.
				if(myOutPut == CodeOutPut.RICH_TEXT_BOX)
				{
					richTextBoxCode.Text = codeText;
					_contentCurrentCodeFile= codeText;
					richTextBoxCode.Invalidate();
				}
				else
				{
					_contentCurrentCodeFile= codeText;
					return codeText;
				}
			}
			else
				if(myOutPut == CodeOutPut.RICH_TEXT_BOX)
				richTextBoxCode.Text="";
			return "";
		}


		/// <summary>
		///  Method when the user cilck the C# /VB.NET Code file tab
		/// </summary>
		private void TabCode_MouseUp(object sender, MouseEventArgs e)
		{
			Point myPoint = new Point(e.X,e.Y);
			if (_currentLanguage == LanguageName.VBNET)
			{
                // The same tests run whatever the current language. Clicks with X from 3 to 180
                // choose C#, clicks at 181 or more choose VB.NET, and X below 3 leaves the
                // language as it is.
                if (((myPoint.X >= 36) || (myPoint.X >= 3)) && ((myPoint.X <= 151) || (myPoint.X <= 180)))
                {
                    _currentLanguage = LanguageName.CSHARP;
                }
                else if (((myPoint.X >= 152) || (myPoint.X >= 181)) && ((myPoint.X >= 278) || (myPoint.X <= 305)))
                {
                    // Choosing VB.NET for a node without VB.NET source shows a message and returns
                    // before the image or code changes.
                    if (!_IsVBNET)
                    {
                        MessageBox.Show("There is no VBNET sample for this node.");
                        return;
                    }
                    else
                        _currentLanguage = LanguageName.VBNET;
                }
			}
			else  if (_currentLanguage == LanguageName.CSHARP)
			{
                if (((myPoint.X >= 36) || (myPoint.X >= 3)) && ((myPoint.X <= 151) || (myPoint.X <= 180)))
                {
                    _currentLanguage = LanguageName.CSHARP;
                }
                else if (((myPoint.X >= 152) || (myPoint.X >= 181)) && ((myPoint.X >= 278) || (myPoint.X <= 305)))
                {
                    if (!_IsVBNET)
                    {
                        MessageBox.Show("There is no VBNET sample for this node.");
                        return;
                    }
                    else
                        _currentLanguage = LanguageName.VBNET;
                }
			}
			// The designer resource keys hold both tab images, so the C# tab picture box is given
			// whichever image matches the language now chosen.
			System.Resources.ResourceManager myManager = new System.Resources.ResourceManager(typeof(FormTest));
			if (_currentLanguage == LanguageName.VBNET)
				pictureBoxCSharpTab.Image =(Bitmap)myManager.GetObject("pictureBoxVBTab.Image");
			else
				pictureBoxCSharpTab.Image = (Bitmap)myManager.GetObject("pictureBoxCSharpTab.Image");
			// Only the code box is reloaded here; the charts are not rebuilt until another sample
			// is selected or the box is recompiled.
			ReadCodeFile(CodeOutPut.RICH_TEXT_BOX);		
			this.Refresh();
		}

		private void TabIcons_MouseUp(object sender, MouseEventArgs e)
        {
            // The icon strip is split by X: below 33 shows help, 33 to 63 copies the code, and
            // above 63 prints.
            Point pt1 = new Point(e.X, e.Y);
            //Clipbord
            if ((pt1.X >= 33) && (pt1.X <= 63))
            {
                // Copies the stored source text, not the box text, so unsaved edits in the box are
                // not included.
                Clipboard.SetDataObject(_contentCurrentCodeFile);
            }
            //Print
            else if (pt1.X >= 63)
            {
                PrintDialog printDialog1 = new PrintDialog();
                // Printing goes through printDocument1, whose BeginPrint and PrintPage handlers
                // were wired in LoadSetting.
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                    printDocument1.Print();
            }
            //Help
            else
                MessageBox.Show(@".netCHARTING Winforms Sample Help:The provided sample application is divided into 3 main areas in addition to a status bar. The first is a tree view which will list all samples in a hierarchical fashion.  Red chart icons indicate new samples added in the current version, orange indicates samples added in the previous version while all other samples will display with a green icon.  By double clicking or a folder you can expand it to view the included samples and single click to view a given sample. Samples will show in the chart window (white background) and the code used to generate the sample will show in the code window (blue background). The code window alsohas 2 tabs to select between C# and VB.NET sample code. Above the code window are 3 buttons which enable you to view this sample help, copy the current code sample to the clipboard or print the current code sample. At the bottom of the screen is a status bar which provides a brief description of the sample that is currently being viewed.");
            this.Refresh();
        }

        /// <summary>
        /// Print Page old method ( not used )
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
		private void pd_PrintPage_old(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
		{
			float linesPerPage = 0;
			float yPos = 0;
			float leftMargin= ev.MarginBounds.Left;
			float topMargin = ev.MarginBounds.Top;
			string line = null;
			// Usable page height divided by the font's line height; for example, a 900 unit margin
			// height and a 15 unit line gives 60.
			linesPerPage = ev.MarginBounds.Height / _printFont.GetHeight(ev.Graphics);
			string [] stringLines;

			stringLines = richTextBoxCode.Lines;
			// Each line of the code box is drawn at the top margin plus its index times the line
			// height, all on the same page.
			for (int i=0; i<stringLines.Length; i++)
			{
				yPos = topMargin + (i*_printFont.GetHeight(ev.Graphics));
				ev.Graphics.DrawString (stringLines[i], _printFont, Brushes.Black, leftMargin, yPos, new StringFormat());
			}

			if (line != null)
				ev.HasMorePages = true;
			else
				ev.HasMorePages = false;
		}
		#endregion
		/// <summary>
		/// Print Page method reading from the print stream ( not used )
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="ev"></param>
		private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
		{
			float linesPerPage = 0;
			float yPos = 0;
			int count = 0;
			float leftMargin= ev.MarginBounds.Left;
			float topMargin = ev.MarginBounds.Top;
			string line = null;

			linesPerPage = ev.MarginBounds.Height / _printFont.GetHeight(ev.Graphics);

			// Reads lines from streamToPrint until the page's line count is reached or the reader
			// returns null.
			while (count < linesPerPage && ((line=streamToPrint.ReadLine()) != null)) 
			{
				yPos = topMargin + (count * _printFont.GetHeight(ev.Graphics));
				ev.Graphics.DrawString (line, _printFont, Brushes.Black, leftMargin, yPos, new StringFormat());
				count++;
			}
			// If the loop stopped on the line limit, the last line read was not null, so another
			// page is requested; a null read ends the job.
			if (line != null)
				ev.HasMorePages = true;
			else
				ev.HasMorePages = false;
		}


		/// <summary>
		/// Print methods ( is used )
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			
			// Restarts at the first character, so a second print job from the same document does
			// not start where the last one stopped.
			checkPrint = 0;
		}


		/// <summary>
		/// Print methods ( is used )
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void printDocument1_PrintPage (object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Print is given the start position and the text length; its return value becomes the
			// next page's start, and pages continue while that value is below the text length.
			checkPrint = richTextBoxCode.Print(checkPrint, richTextBoxCode.TextLength, e);
			if (checkPrint < richTextBoxCode.TextLength)
			{
				e.HasMorePages = true;
			} 
			else 
			{
				e.HasMorePages = false;
			}
		}

		/// <summary>
		/// Method when the user cilck the C# /VB.NET Code file tab
		/// </summary>
		private void pictureBoxCSharpTab_Click(object sender, EventArgs e)
		{
			// Swaps the tab's background image by language, using the same resource keys as the
			// designer.
			System.Resources.ResourceManager myManager = new System.Resources.ResourceManager(typeof(FormTest));
			if (_currentLanguage == LanguageName.VBNET)
				pictureBoxCSharpTab.BackgroundImage =(Bitmap)myManager.GetObject("pictureBoxVBTab.BackgroundImage");
			else
				pictureBoxCSharpTab.BackgroundImage =(Bitmap)myManager.GetObject("pictureBoxCSharpTab.BackgroundImage");		
			this.Refresh();
		}
		
		#region reading code files

		/// <summary>
		/// Method when the user select a given sample
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void  DrawImage2(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
            // Assumes every selected node is a SampleTreeNode, since the cast runs before any
            // check.
            textBoxDescription.Text = ((SampleTreeNode)e.Node).Description;
            _currentCodeFileName = ((SampleTreeNode)e.Node).FileName;
			// FullPath joins node texts with the tree's PathSeparator. The file name is removed
			// from its end. For example, "Bar\Basic\Sample1" with FileName "Sample1" becomes
			// "Bar\Basic\", and ReadCodeFile then opens "CSharp/Bar\Basic\Sample1.cs".
			_pathCodeFile = ((SampleTreeNode)e.Node).FullPath;
			if (_currentCodeFileName != null && _currentCodeFileName.Length >0 )
				if (_pathCodeFile != null && _pathCodeFile.EndsWith(_currentCodeFileName)) 
					_pathCodeFile =  _pathCodeFile.Substring(0, _pathCodeFile.Length - _currentCodeFileName.Length);
			// Handles a node whose last path part differs from its file name. For example,
			// "Bar\Basic\My Sample" with FileName "Sample1" gives "My Sample", which is removed to
			// leave "Bar\Basic\". A path already ending in a separator gives an empty name and is
			// left as it is.
			_myFileName =  System.IO.Path.GetFileName(_pathCodeFile);
			if (_currentCodeFileName != null && _currentCodeFileName.Length >0 )
				if (_pathCodeFile != null) 
					if (_myFileName != null && _myFileName.Length>0) 
						if (_myFileName != _currentCodeFileName) 
							_pathCodeFile =  _pathCodeFile.Substring(0, _pathCodeFile.Length - _myFileName.Length);
            _IsVBNET = ((SampleTreeNode)e.Node).IsVBNET;

			// Must run before AddImages, since it fills the _contentCurrentCodeFile that
			// CompileFile compiles.
			ReadCodeFile(CodeOutPut.RICH_TEXT_BOX);
			AddImages();
		}
		#endregion

		/// <summary>
		/// Method to add to the chart image the different chart
		/// </summary>
		private void AddImages()
		{
			if (_currentCodeFileName != null && _currentCodeFileName.Length >0 )
			{
				
				// Clears both the panel and the code box so that no chart or code from the last
				// sample stays on screen.
				if ( (_currentLanguage==LanguageName.VBNET) && ( !_IsVBNET)) 
				{
					panelImage.Controls.Clear();
					richTextBoxCode.Text="";
					MessageBox.Show("There is no VBNET sample for this node.");
					return;
				}
				// Reset before compiling, so a failed compile leaves 0 and the cleared panel stays
				// empty.
				_numberOfChartObjectsInPanel = 0;
				CompileFile();
				panelImage.Controls.Clear();
				// Charts are stacked down the left edge with 30 pixels between them; each one's
				// top is the sum of the heights above it plus 30 for each gap. For example, with
				// heights 300 and 250 the second chart starts at 330 and the third at 610.
				if(_numberOfChartObjectsInPanel >= 1 )
					AddChartToPanel(ref _ObjChart1,0,0);
				if(_numberOfChartObjectsInPanel >= 2 )
					AddChartToPanel(ref _ObjChart2,0,_ObjChart1.Height + 30);
				if(_numberOfChartObjectsInPanel >= 3 )
					AddChartToPanel(ref _ObjChart3,0,_ObjChart1.Height + _ObjChart2.Height + 60);
				if(_numberOfChartObjectsInPanel >= 4 )
					AddChartToPanel(ref _ObjChart4,0,_ObjChart1.Height + _ObjChart2.Height + _ObjChart3.Height + 90);
				if(_numberOfChartObjectsInPanel >= 5 )
					AddChartToPanel(ref _ObjChart5,0,_ObjChart1.Height + _ObjChart2.Height + _ObjChart3.Height + _ObjChart4.Height + 120);
				if(_numberOfChartObjectsInPanel >= 6 )
					AddChartToPanel(ref _ObjChart6,0,_ObjChart1.Height + _ObjChart2.Height + _ObjChart3.Height + _ObjChart4.Height + _ObjChart5.Height + 150);
				// Panel scrolling is turned on in the designer, so charts taller than the panel
				// can be scrolled into view.
				panelImage.Invalidate();
				panelImage.Refresh();
			}
			// Keeps the hidden size track bars in step with the first chart.
			if (_ObjChart1 != null)
			{
				trackBarHeight.Value = _ObjChart1.Height;
				trackBarWidth.Value = _ObjChart1.Width;
			}
		}

		#region reading code files

		/// <summary>
		/// Method to compile the code file and call method Create Chart
		/// </summary>
		private  void CompileFile()
		{
			// Nothing is compiled when no source text has been loaded, so the chart fields stay as
			// they were.
			if (_contentCurrentCodeFile == null ||_contentCurrentCodeFile.Length <1 ) 
				return;

			
			Microsoft.VisualBasic.VBCodeProvider oVBC = null;
			Microsoft.CSharp.CSharpCodeProvider    oCSC = null;
			// The code provider is chosen by the language currently selected, so the text must be
			// in that language.
			System.CodeDom.Compiler.ICodeCompiler compilador=null;
			if (_currentLanguage == LanguageName.VBNET) 
			{
				oVBC = new Microsoft.VisualBasic.VBCodeProvider();
				compilador = oVBC.CreateCompiler();
			}
			else
			{
				oCSC = new Microsoft.CSharp.CSharpCodeProvider();
				compilador = oCSC.CreateCompiler();
			}
			System.CodeDom.Compiler.CompilerParameters parametros = 
				new System.CodeDom.Compiler.CompilerParameters();

			parametros.GenerateExecutable = false;
			// Compiles to a library held in memory only, so no file is written for each sample.
			parametros.GenerateInMemory= true;


			System.Collections.Specialized.StringCollection asamblyRef =
				parametros.ReferencedAssemblies;
			asamblyRef.Add("System.dll");
			asamblyRef.Add("System.Drawing.dll");
			asamblyRef.Add("System.Data.dll");
			asamblyRef.Add("System.Xml.dll");
			// Sample code may use only these assemblies; a type from any other assembly fails to
			// compile.
			asamblyRef.Add("dotnetCHARTING.WinForms.dll");
			asamblyRef.Add("System.Windows.Forms.dll");

			System.CodeDom.Compiler.CompilerResults resultado =
				compilador.CompileAssemblyFromSource(
				parametros,
				_contentCurrentCodeFile);

			// Errors also holds warnings, so only real errors stop the chart from being created.
			if (resultado.Errors.HasErrors)
			{
				System.CodeDom.Compiler.CompilerErrorCollection errores =
					resultado.Errors;				
				string myerrors="";
				// Only errors are collected; each adds its text followed by ": Line " and the line
				// number.
				foreach (System.CodeDom.Compiler.CompilerError errorpuntual in errores) 
				{
					if (!errorpuntual.IsWarning)
						myerrors = myerrors + errorpuntual.ErrorText +": Line "+ errorpuntual.Line;
				}
				MessageBox.Show(myerrors);
			}
			else
			{
				string _className=_currentCodeFileName;
				// The class is looked up by the file name, ignoring case, first as given and then
				// under the dotnetChartingSamples namespace.
				object aClass=resultado.CompiledAssembly.CreateInstance(_className,true);
				if (aClass==null) 
				{
					_className="dotnetChartingSamples."+_className;
					aClass=resultado.CompiledAssembly.CreateInstance(_className,true);
					if (aClass==null) 
					{
						MessageBox.Show("Can not create instance form "+_className);
						return;
					}
				}

				Type tClass=aClass.GetType();
				if(tClass==null)
				{
					MessageBox.Show("Failed to load "+_className);
					return;
				}
				
				// A second instance is created from the found type, which needs a public
				// parameterless constructor; CreateChart is called on this one.
				object theObject=Activator.CreateInstance(tClass);
				// Looks for a public method named CreateChart; a missing method shows a message
				// and no chart is built.
				MethodInfo oMethod=tClass.GetMethod("CreateChart");
				if(oMethod == null)
				{
					MessageBox.Show("You should have CreateChart method in "+_currentCodeFileName+" class.");
					return;
				}
				
				
				ParameterInfo [] listOfParam=oMethod.GetParameters();
				if(listOfParam == null)
				{
					MessageBox.Show("You should have CreateChart method in "+_currentCodeFileName+" class with al least one Chart parameter.");
					return;				 
				}

				object [] parameters = null;
				// The parameter count decides how many charts are created. For example,
				// CreateChart(Chart a, Chart b, Chart c) gets three new charts and a count of 3,
				// while any count other than 2 to 6 gets one chart.
				_ObjChart1= new dotnetCHARTING.WinForms.Chart();
				if(listOfParam.Length == 2)
				{
					_ObjChart2= new dotnetCHARTING.WinForms.Chart();
					parameters = new object[]{_ObjChart1,_ObjChart2};
					_numberOfChartObjectsInPanel = 2;
				}
				else if(listOfParam.Length == 3)
				{
					_ObjChart2= new dotnetCHARTING.WinForms.Chart();
					_ObjChart3= new dotnetCHARTING.WinForms.Chart();
					parameters = new object[]{_ObjChart1,_ObjChart2,_ObjChart3};
					_numberOfChartObjectsInPanel = 3;
				}
				else if(listOfParam.Length == 4)
				{
					_ObjChart2= new dotnetCHARTING.WinForms.Chart();
					_ObjChart3= new dotnetCHARTING.WinForms.Chart();
					_ObjChart4= new dotnetCHARTING.WinForms.Chart();
					parameters = new object[]{_ObjChart1,_ObjChart2,_ObjChart3,_ObjChart4};
					_numberOfChartObjectsInPanel = 4;
				}

				else if(listOfParam.Length == 5)
				{
					_ObjChart2= new dotnetCHARTING.WinForms.Chart();
					_ObjChart3= new dotnetCHARTING.WinForms.Chart();
					_ObjChart4= new dotnetCHARTING.WinForms.Chart();
					_ObjChart5= new dotnetCHARTING.WinForms.Chart();
					parameters = new object[]{_ObjChart1,_ObjChart2,_ObjChart3,_ObjChart4,_ObjChart5};
					_numberOfChartObjectsInPanel = 5;
				}

				else if(listOfParam.Length == 6)
				{
					_ObjChart2= new dotnetCHARTING.WinForms.Chart();
					_ObjChart3= new dotnetCHARTING.WinForms.Chart();
					_ObjChart4= new dotnetCHARTING.WinForms.Chart();
					_ObjChart5= new dotnetCHARTING.WinForms.Chart();
					_ObjChart6= new dotnetCHARTING.WinForms.Chart();
					parameters = new object[]{_ObjChart1,_ObjChart2,_ObjChart3,_ObjChart4,_ObjChart5,_ObjChart6};
					_numberOfChartObjectsInPanel = 6;
				}
				else
				{
					parameters = new object[]{_ObjChart1};
					_numberOfChartObjectsInPanel = 1;
				}

				try
				{
					// An exception thrown inside CreateChart arrives wrapped by reflection, so the
					// inner exception's message is shown when there is one.
					tClass.InvokeMember("CreateChart",BindingFlags.InvokeMethod,null,theObject,parameters);
				}
				catch(Exception exc)
				{
					if (exc.InnerException != null)
					{
						MessageBox.Show("Error="+exc.InnerException.Message);
					}
					else
						MessageBox.Show("Error="+exc.Message);
				};
				// Runs on every set chart field, including ones left from an earlier sample, after
				// CreateChart has finished.
				if(_ObjChart1 != null)
					_ObjChart1.AutoScroll = false;
				if(_ObjChart2 != null)
					_ObjChart2.AutoScroll = false;
				if(_ObjChart3 != null)
					_ObjChart3.AutoScroll = false;
				if(_ObjChart4 != null)
					_ObjChart4.AutoScroll = false;
				if(_ObjChart5 != null)
					_ObjChart5.AutoScroll = false;
				if(_ObjChart6 != null)
					_ObjChart6.AutoScroll = false;
					
			}
		}


		private void AddChartToPanel(ref Chart myChart, int _x, int _y)
		{
			// The position is set before the chart joins the panel, so it is laid out in its
			// stacked slot at once.
			myChart.Location = new Point(_x, _y);
			try
			{
				panelImage.Controls.Add(myChart);
                // A chart reporting an error message shows it once and returns; if adding it to
                // the panel throws, the exception is dropped and the message is checked below
                // instead.
                if (myChart != null && myChart.ErrorMessage != null && myChart.ErrorMessage.Length > 0)
                {
                    MessageBox.Show(myChart.ErrorMessage);
                    return;
                }
			}
            catch
            {
            }
            if (myChart.ErrorMessage != null && myChart.ErrorMessage.Length > 0)
            {
                MessageBox.Show(myChart.ErrorMessage);
            }
		}


		#endregion

		private void richTextBoxCode_TextChanged(object sender, EventArgs e)
		{
		}


		/// <summary>
		/// paint
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void panelImage_Paint(object sender, PaintEventArgs e)
		{
		}

		private void pictureBoxTopLeft_Click(object sender, EventArgs e)
		{
			// Opens a web address through the operating system's default handler.
			System.Diagnostics.Process.Start ("http://www.vendor.example");
		}

		#region wincharlib


		private void sampleTree2_AfterSelect_1(object sender, TreeViewEventArgs e)
		{
			// The sample is loaded first; after that, a selection made by mouse or keyboard
			// toggles the node open or closed.
			DrawImage2 (sender, e);
			if (e.Action != TreeViewAction.Unknown )
				if (e.Node.IsExpanded)
					e.Node.Collapse();
				else
					e.Node.Expand();
			// A selection made in code has its selection cleared, so choosing that node again
			// counts as a new selection and raises AfterSelect.
			if (e.Action == TreeViewAction.Unknown )
				sampleTree2.SelectedNode= null;
		}

		#endregion



		private void buttonCode_Click(object sender, EventArgs e)
		{
		}


		private void button1_Click(object sender, EventArgs e)
		{
			// Compiles the code box text as edited, rather than the file on disk, and rebuilds the
			// panel.
			_contentCurrentCodeFile = richTextBoxCode.Text;
			AddImages(); 
		}

		private void button2_Click(object sender, EventArgs e)
		{
			if (_ObjChart1 == null)
			{
				MessageBox.Show("Please first select a sample!");
				return;
			}
			// The form gets the current first chart; the recompile that follows gives _ObjChart1 a
			// new chart when it succeeds, while the opened form keeps the one passed in.
			WinAppChartSerialization.Form2 _frm = new WinAppChartSerialization.Form2(_ObjChart1,_currentCodeFileName);
			_frm.Show();
			button1_Click(null,null);
		}

		private void button3_Click(object sender, EventArgs e)
		{
			if (_ObjChart1 == null)
			{
				MessageBox.Show("Please first select a sample!");
				return;
			}
			FormXML2 _frm = new FormXML2(_ObjChart1,_currentCodeFileName);
			_frm.Show();
		}

		private void buttonXMLTest_Click(object sender, EventArgs e)
		{
			// Passes this form to the test form, which can then reach its internal members such as
			// sampleTree2.
			FormXMLTest _frm = new FormXMLTest(this);
			_frm.Show();
		}

        private void pictureBoxTabIcons_Click(object sender, EventArgs e)
        {

        }

	}
}
