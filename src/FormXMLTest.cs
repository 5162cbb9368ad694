/*
 * Checks that sample chart programs draw the same chart before and after their state is saved and
 * reloaded. Picking a node in the panel tree sets which nodes are tested, and the Start button
 * walks them depth-first on the UI thread. For each node with a file name, ShowRecursive reads the
 * source file, compiles it in memory and calls its CreateChart method with new Chart objects.
 * IsDifferent then hashes the first chart's bitmap before and after a SaveState/LoadState round
 * trip. Shared fields carry each step's input and error text to the next step, so ShowRecursive
 * clears the errors and sets path and name before each call.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Xml.Serialization;
using Microsoft.CSharp;
using System.Threading;
using System.Reflection;
using dotnetCHARTING.WinForms;

namespace dotnetChartingSamples
{
	/// <summary>
	/// Summary description for FormXMLTest.
	/// </summary>
	public class FormXMLTest : System.Windows.Forms.Form
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RichTextBox _richTextBoxDifferenceList;
		private System.Windows.Forms.ProgressBar _progressBar1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RichTextBox _richTextBoxProgress;
		private System.Windows.Forms.Label _labelFileName;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// A second tree built in LoadSetting and shown in panel1; selecting in it changes which
		/// nodes the Start button tests.
		/// </summary>
		internal SampleTree _sampleTree;	
		private System.Windows.Forms.Button _startXMLTest;
		private System.Windows.Forms.PictureBox _pictureBoxBefore;
		private System.Windows.Forms.PictureBox _pictureBoxAfter;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBoxDelay;
		private System.Windows.Forms.Label _labelBefore;
		private System.Windows.Forms.Label _labelAfter;
		private FormTest _mainForm;
		/// <summary>
		/// These counters and the delay below are static, so all instances of this form share them;
		/// startXMLTest_Click resets the two counters on each run.
		/// </summary>
		private static int _counterDiffFile;
		private static int _counterFileno;
		private static int _totalFilesForTest;
		/// <summary>
		/// Source text of the current sample; ReadCodeFile fills it and CompileFile compiles it.
		/// </summary>
		private string _contentCurrentCodeFile="";
		private string _currentCodeFileName="";
		/// <summary>
		/// An empty string means the step succeeded; any other text is the message written to the
		/// result list.
		/// </summary>
		private string _errorReadFile="";
		private string _errorCompileFile="";
		private System.Windows.Forms.TreeNodeCollection _currentNodes;
		static int _delay=0;
		/// <summary>
		/// Only _ObjChart1 is replaced for every sample; the others are replaced only when a
		/// CreateChart method takes that many charts, so they can still hold charts from an earlier
		/// sample.
		/// </summary>
		private dotnetCHARTING.WinForms.Chart _ObjChart1, _ObjChart2, _ObjChart3, _ObjChart4,_ObjChart5, _ObjChart6;
		private string _pathCodeFile;
		private int _numberOfChartObjectsInPanel;
		private System.Drawing.Bitmap _imageBeforeSerialize;
		private System.Drawing.Bitmap _imageAfterSerialize;
		private bool _cancel;
		
		/// <summary>
		/// InitializeComponent must run before LoadSetting, because LoadSetting adds its tree to
		/// panel1, which InitializeComponent creates.
		/// </summary>
		public FormXMLTest(FormTest mainForm)
		{
			_mainForm=mainForm;			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			LoadSetting();
			// Until a node is selected, the test covers the top-level nodes of the main form's
			// tree.
			_currentNodes=_mainForm.sampleTree2.Nodes;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Any exception while building the tree is shown in a message box, and the form opens
		/// without the tree.
		/// </summary>
		private void LoadSetting()
		{
			try
			{
				//SampleTree
				this._sampleTree = new SampleTree();
				this._sampleTree.BackColor = System.Drawing.Color.FromArgb(228, 240, 252);
				this._sampleTree.ShowPlusMinus = false;
				this._sampleTree.ShowLines = false;
				this._sampleTree.ShowRootLines = true;				
				this._sampleTree.TabIndex = 1;
				this._sampleTree.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
				this._sampleTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
				this._sampleTree.ImageIndex = -1;
				this._sampleTree.Location = new System.Drawing.Point(0, 0);
				this._sampleTree.Name = "sampleTree";
				this._sampleTree.SelectedImageIndex = -1;
				this._sampleTree.Size = new System.Drawing.Size(220, 280);
				this._sampleTree.TabIndex = 1;
				this._sampleTree.Dock= System.Windows.Forms.DockStyle.Fill;
				this._sampleTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.sampleTree_AfterSelect);


				this._sampleTree.LoadSettings();

				this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {_sampleTree});
			

			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Only the selected node's descendants are tested, not the node itself; the total counts
		/// only its direct children, while the walk also visits deeper nodes.
		/// </summary>
		private void sampleTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			_currentNodes=e.Node.Nodes;
			// The selected node must be a SampleTreeNode, or this cast throws
			// InvalidCastException.
			this._startXMLTest.Text="Start Test: " + ((SampleTreeNode)e.Node).Text;	
			_totalFilesForTest=e.Node.Nodes.Count;
		}
		/// <summary>
		/// Depth-first walk. A node with a FileName is tested, and its children are always visited
		/// afterwards. Read and compile failures and image differences go to the result list. A
		/// compile failure skips the comparison.
		/// </summary>
		private void ShowRecursive(SampleTreeNode treeNode)
		{			
			if(_cancel==true)
				this.Close();
			if(treeNode.FileName.Length>0)
			{
				// The delay is in milliseconds and blocks the UI thread between samples.
				if(_delay>0)
					System.Threading.Thread.Sleep(_delay);
				_counterFileno++;
				this._richTextBoxProgress.Text += "\n--------Proccessing:" + _counterFileno + " ) " + treeNode.FullPath + treeNode.FileName + ".cs ------------------\n";
				this._labelFileName.Text= _counterFileno + " of " + _totalFilesForTest + " " + treeNode.FileName + ".cs ";
				// The walk holds the UI thread, so without Refresh the label would repaint only
				// after the whole run.
				this._labelFileName.Refresh();
				_errorReadFile="";
				_errorCompileFile="";
				_pathCodeFile=treeNode.Path;
				_currentCodeFileName=treeNode.FileName;				
				ReadCodeFile();
				if(_errorReadFile.Length == 0)
				{
					CompileFile();
					if(_errorCompileFile.Length==0)
					{
						if(IsDifferent())
						{
							_counterDiffFile++;
							this._richTextBoxDifferenceList.Text+="\n----------------------------- " + _counterDiffFile + ") " + treeNode.Path + treeNode.FileName +  ".cs ------------------\n";
							this._richTextBoxDifferenceList.Text+=" Check the XML serailization, the image is different";
							_richTextBoxDifferenceList.Text+="\n================================================================";
						}

					}
					else
					{
						this._richTextBoxDifferenceList.Text+="\n-----------------------------"  + treeNode.Path + treeNode.FileName +  ".cs ------------------\n";
						this._richTextBoxDifferenceList.Text+=_errorCompileFile;
						_richTextBoxDifferenceList.Text+="\n================================================================";
					}

				}
				else
				{
					this._richTextBoxDifferenceList.Text+="\n-----------------------------"  + treeNode.Path + treeNode.FileName +  ".cs ------------------\n";
					this._richTextBoxDifferenceList.Text+=_errorReadFile;
					_richTextBoxDifferenceList.Text+="\n================================================================";
				}
				this._progressBar1.PerformStep();
			}
			

		
			// Children are walked whether or not this node had a file or its test failed.
			foreach(SampleTreeNode sub in treeNode.Nodes)
			{
				ShowRecursive(sub);
			}
			
		}
		private void CallRecursive()
		{
			foreach(SampleTreeNode n in _currentNodes)
			{
				ShowRecursive(n);
			}
		
		
		}
		/// <summary>
		/// Only _ObjChart1 is checked. Its state string is loaded back into the same chart and the
		/// chart is drawn again, and the two image hashes are compared as text. Equal hashes mean
		/// no difference, so false is returned.
		/// </summary>
		private bool IsDifferent()
		{
			string signatureBefore="";
			string signatureAfter="";
			
			
			
			// Both bitmaps become the preview images below, so they are not disposed here.
			Bitmap imageBefore=_ObjChart1.GetChartBitmap();
			signatureBefore=GetSignature(imageBefore);			
			string state=_ObjChart1.SaveState();
			_ObjChart1.LoadState(state,_ObjChart1);			
			Bitmap imageAfter=_ObjChart1.GetChartBitmap();
	
			signatureAfter=GetSignature(imageAfter);
			this._labelBefore.Text="(Before)" + signatureBefore;
			this._labelBefore.Refresh();

			this._labelAfter.Text="(After)" + signatureAfter;
			this._labelAfter.Refresh();
			areBitmapsSame(imageBefore,imageBefore);
			// The previous sample's previews are released before they are replaced.
			if(this._pictureBoxAfter.Image!=null)
				this._pictureBoxAfter.Image.Dispose();
			if(this._pictureBoxBefore.Image!=null)
				this._pictureBoxBefore.Image.Dispose();
			this._pictureBoxAfter.Image=imageAfter;
			this._pictureBoxAfter.Refresh();
			this._pictureBoxBefore.Image=imageBefore;
			this._pictureBoxBefore.Refresh();
			return !signatureBefore.Equals(signatureAfter);
		}
		/// <summary>
		/// Writes the image to a file named "test" in the working directory, deletes any earlier
		/// copy first, and hashes the file's bytes with SHA-1. The Base64 text of a 20-byte hash is
		/// 28 characters (7 groups of 4). If the file cannot be opened or hashed, a message is
		/// shown and the initial buffer is encoded instead.
		/// </summary>
		private string GetSignature(System.Drawing.Bitmap chartImage)
		{
			System.Security.Cryptography.HashAlgorithm h = new System.Security.Cryptography.SHA1CryptoServiceProvider();
			byte[] hashValue = new byte[h.HashSize];
			System.IO.File.Delete("test");
			chartImage.Save("test");
			FileStream fileStream=null;
			try
			{
				fileStream=new FileStream("test",System.IO.FileMode.Open,System.IO.FileAccess.Read);
				hashValue = h.ComputeHash(fileStream);
			}
			catch(System.Exception e){MessageBox.Show(e.Message);}
			finally 
			{
				if (fileStream != null)	{
					try {
						fileStream.Close();
					} catch (System.IO.IOException) {
					}
				}
			}
		
			return System.Convert.ToBase64String(hashValue);

		}

		/// <summary>
		/// The maximum is the count of every node in the main form's tree, children included, not
		/// just the nodes this run tests. Each tested file adds one step; for example, 12 nodes
		/// give a range of 1 to 12.
		/// </summary>
		private void SetProgressBar()
		{
			_progressBar1.Visible=true;
			_progressBar1.Minimum=1;
			_progressBar1.Maximum=this._mainForm.sampleTree2.GetNodeCount(true);
			_progressBar1.Value=1;
			_progressBar1.Step=1;
		}
		/// <summary>
		/// Each failure sets _errorCompileFile and returns early, so ShowRecursive skips the
		/// comparison for that sample.
		/// </summary>
		private void CompileFile()
		{
			if(_contentCurrentCodeFile==null || _contentCurrentCodeFile.Length<1)			
			{
				this._errorCompileFile="The code file is empty.";
				return;
			}

			Microsoft.CSharp.CSharpCodeProvider codeProvider = new Microsoft.CSharp.CSharpCodeProvider();
			System.CodeDom.Compiler.ICodeCompiler compiler = codeProvider.CreateCompiler();
			System.CodeDom.Compiler.CompilerParameters compilePar = new System.CodeDom.Compiler.CompilerParameters();

			compilePar.GenerateExecutable = false;
			// The assembly is built in memory and loaded into this process, so no output file is
			// written.
			compilePar.GenerateInMemory = true;
			compilePar.ReferencedAssemblies.Add("System.dll");
			compilePar.ReferencedAssemblies.Add("System.Drawing.dll");
			compilePar.ReferencedAssemblies.Add("System.Data.dll");
			compilePar.ReferencedAssemblies.Add("System.Xml.dll");
			compilePar.ReferencedAssemblies.Add("dotnetCHARTING.WinForms.dll");
			compilePar.ReferencedAssemblies.Add("System.Windows.Forms.dll");

			System.CodeDom.Compiler.CompilerResults result = compiler.CompileAssemblyFromSource(compilePar, _contentCurrentCodeFile);
			if (result.Errors.HasErrors)
			{
				System.CodeDom.Compiler.CompilerErrorCollection ceeColl = result.Errors;
				string errorDescription="";
				foreach(System.CodeDom.Compiler.CompilerError ce in ceeColl)
				{
					if(ce.IsWarning==false)	
						errorDescription=errorDescription + ce.ErrorText + ": Line " + ce.Line;
				}
				this._errorCompileFile=errorDescription;
				return;
			}

			string strObjName = _currentCodeFileName;
			// The file name is taken as the class name, ignoring case; if no such type exists, the
			// same name inside dotnetChartingSamples is tried, e.g. "Pie" becomes
			// "dotnetChartingSamples.Pie".
			object classInstance = result.CompiledAssembly.CreateInstance(strObjName, true);
			if (classInstance == null)
			{				
				strObjName="dotnetChartingSamples." + strObjName;
				classInstance = result.CompiledAssembly.CreateInstance(strObjName, true);

				if(classInstance==null)
				{
					this._errorCompileFile="Can not create instance form " + strObjName;
					MessageBox.Show(this._errorCompileFile);
					return;
				}
			}
			System.Type type = classInstance.GetType();  
			if (type == null) 
			{
				this._errorCompileFile= "Failed to load " + strObjName ;
				return;
			}
	
			// A second instance is made from the type found above and used for the call; the class
			// needs a public parameterless constructor.
			object ObjInstance = System.Activator.CreateInstance(type);
			System.Reflection.MethodInfo methodInfoCreateChart = type.GetMethod("CreateChart");
			if (methodInfoCreateChart == null) 
			{
				this._errorCompileFile= "You should have CreateChart method in " + _currentCodeFileName  + " class.";
				return;
			}
			System.Reflection.ParameterInfo[] createChartParameters = methodInfoCreateChart.GetParameters();

			if(createChartParameters ==null)
			{
				this._errorCompileFile= "You should have CreateChart method in " + _currentCodeFileName  + " class with al least one Chart parameter.";
				return;
			}
	
			object[] argArray=null;


			// Every sample gets a new first chart; the old one is disposed before being replaced.
			if(_ObjChart1!=null)
				_ObjChart1.Dispose();
			_ObjChart1 = new dotnetCHARTING.WinForms.Chart();

			// The number of CreateChart parameters sets how many charts are passed: two to six get
			// that many new charts. Any other count passes one chart, so a method with no
			// parameters or more than six fails to bind, and the error text is recorded below.
			if(createChartParameters.Length==2)
			{
				if(_ObjChart2!=null)
					_ObjChart2.Dispose();
				_ObjChart2 = new dotnetCHARTING.WinForms.Chart();
				argArray=new object[]{_ObjChart1,_ObjChart2};
				_numberOfChartObjectsInPanel=2;

			}
			else
				if(createChartParameters.Length==3)
			{
				if(_ObjChart2!=null)
					_ObjChart2.Dispose();
				if(_ObjChart3!=null)
					_ObjChart3.Dispose();
				_ObjChart2 = new dotnetCHARTING.WinForms.Chart();
				_ObjChart3 = new dotnetCHARTING.WinForms.Chart();
				argArray=new object[]{_ObjChart1,_ObjChart2,_ObjChart3};
				_numberOfChartObjectsInPanel=3;
			}
			else
				if(createChartParameters.Length==4)
			{
				if(_ObjChart2!=null)
					_ObjChart2.Dispose();
				if(_ObjChart3!=null)
					_ObjChart3.Dispose();
				if(_ObjChart4!=null)
					_ObjChart4.Dispose();
				_ObjChart2 = new dotnetCHARTING.WinForms.Chart();
				_ObjChart3 = new dotnetCHARTING.WinForms.Chart();
				_ObjChart4 = new dotnetCHARTING.WinForms.Chart();	
				argArray=new object[]{_ObjChart1,_ObjChart2,_ObjChart3,_ObjChart4};
				_numberOfChartObjectsInPanel=4;
			}
			else
				if(createChartParameters.Length==5)
			{
				if(_ObjChart2!=null)
					_ObjChart2.Dispose();
				if(_ObjChart3!=null)
					_ObjChart3.Dispose();
				if(_ObjChart4!=null)
					_ObjChart4.Dispose();
				if(_ObjChart5!=null)
					_ObjChart5.Dispose();
				_ObjChart2 = new dotnetCHARTING.WinForms.Chart();
				_ObjChart3 = new dotnetCHARTING.WinForms.Chart();
				_ObjChart4 = new dotnetCHARTING.WinForms.Chart();
				_ObjChart5 = new dotnetCHARTING.WinForms.Chart();	
				argArray=new object[]{_ObjChart1,_ObjChart2,_ObjChart3,_ObjChart4,_ObjChart5};
				_numberOfChartObjectsInPanel=5;
			}
			else
				if(createChartParameters.Length==6)
			{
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
				_ObjChart2 = new dotnetCHARTING.WinForms.Chart();
				_ObjChart3 = new dotnetCHARTING.WinForms.Chart();
				_ObjChart4 = new dotnetCHARTING.WinForms.Chart();
				_ObjChart5 = new dotnetCHARTING.WinForms.Chart();	
				_ObjChart6 = new dotnetCHARTING.WinForms.Chart();
				argArray=new object[]{_ObjChart1,_ObjChart2,_ObjChart3,_ObjChart4,_ObjChart5,_ObjChart6};
				_numberOfChartObjectsInPanel=6;
			}
			else
			{
				argArray=new object[]{_ObjChart1};
				_numberOfChartObjectsInPanel=1;

			}
			
			try
			{	
				// Exceptions thrown inside CreateChart reach here wrapped, so the inner message is
				// used when there is one.
				type.InvokeMember("CreateChart",BindingFlags.InvokeMethod,null,ObjInstance, argArray);
			}
			catch(System.Exception e)
			{
				
				if(e.InnerException!=null)
					_errorCompileFile="Error=" + e.InnerException.Message;
				else
					_errorCompileFile="Error=" + e.Message;
			}
			// Every chart field that is set is changed, including charts left from earlier
			// samples.
			if(_ObjChart1!=null)
				_ObjChart1.AutoScroll=false;
			if(_ObjChart2!=null)
				_ObjChart2.AutoScroll=false;
			if(_ObjChart3!=null)
				_ObjChart3.AutoScroll=false;
			if(_ObjChart4!=null)
				_ObjChart4.AutoScroll=false;
			if(_ObjChart5!=null)
				_ObjChart5.AutoScroll=false;
			if(_ObjChart6!=null)	
			_ObjChart6.AutoScroll=false;
		}
		/// <summary>
		/// The return value is always empty; the result goes to _contentCurrentCodeFile or
		/// _errorReadFile. The node path is joined directly, e.g. path "Bar/" and name "Stacked"
		/// give "CSharp/Bar/Stacked.cs", relative to the working directory.
		/// </summary>
		private string ReadCodeFile()
		{
			if(_currentCodeFileName==string.Empty)
			{
				return "";
			}
			string fileName=_currentCodeFileName;
			fileName="CSharp/" + _pathCodeFile + fileName + ".cs";
			FileStream fileStream=null;
			try
			{
				fileStream=new FileStream(fileName,System.IO.FileMode.Open,System.IO.FileAccess.Read,System.IO.FileShare.Read);
			}
			catch(Exception e)
			{
				_errorReadFile=e.Message;
				return "";
			}
			byte[] Record;
			if(fileStream!=null)
			{
				Record= new byte[fileStream.Length];				
				// One Read call is expected to fill the whole buffer.
				fileStream.Read(Record, 0, (int)fileStream.Length);
				fileStream.Close();
				// The file is read as UTF-8, without a leading byte order mark.
				_contentCurrentCodeFile= System.Text.Encoding.UTF8.GetString(Record).TrimStart('\uFEFF');
			}
			return "";
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._richTextBoxDifferenceList = new System.Windows.Forms.RichTextBox();
			this._progressBar1 = new System.Windows.Forms.ProgressBar();
			this._startXMLTest = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this._richTextBoxProgress = new System.Windows.Forms.RichTextBox();
			this._labelFileName = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this._pictureBoxBefore = new System.Windows.Forms.PictureBox();
			this._labelBefore = new System.Windows.Forms.Label();
			this._pictureBoxAfter = new System.Windows.Forms.PictureBox();
			this._labelAfter = new System.Windows.Forms.Label();
			this.textBoxDelay = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// _richTextBoxDifferenceList
			// 
			this._richTextBoxDifferenceList.Location = new System.Drawing.Point(312, 148);
			this._richTextBoxDifferenceList.Name = "_richTextBoxDifferenceList";
			this._richTextBoxDifferenceList.Size = new System.Drawing.Size(628, 148);
			this._richTextBoxDifferenceList.TabIndex = 0;
			this._richTextBoxDifferenceList.Text = "";
			// 
			// _progressBar1
			// 
			this._progressBar1.Location = new System.Drawing.Point(316, 304);
			this._progressBar1.Name = "_progressBar1";
			this._progressBar1.Size = new System.Drawing.Size(620, 23);
			this._progressBar1.TabIndex = 1;
			// 
			// _startXMLTest
			// 
			this._startXMLTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._startXMLTest.Location = new System.Drawing.Point(296, 8);
			this._startXMLTest.Name = "_startXMLTest";
			this._startXMLTest.Size = new System.Drawing.Size(288, 28);
			this._startXMLTest.TabIndex = 2;
			this._startXMLTest.Text = "Start Test";
			this._startXMLTest.Click += new System.EventHandler(this.startXMLTest_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(308, 116);
			this.label1.Name = "label1";
			this.label1.TabIndex = 3;
			this.label1.Text = "Result:";
			// 
			// _richTextBoxProgress
			// 
			this._richTextBoxProgress.Location = new System.Drawing.Point(308, 44);
			this._richTextBoxProgress.Name = "_richTextBoxProgress";
			this._richTextBoxProgress.Size = new System.Drawing.Size(616, 56);
			this._richTextBoxProgress.TabIndex = 4;
			this._richTextBoxProgress.Text = "";
			// 
			// _labelFileName
			// 
			this._labelFileName.Location = new System.Drawing.Point(632, 12);
			this._labelFileName.Name = "_labelFileName";
			this._labelFileName.Size = new System.Drawing.Size(292, 23);
			this._labelFileName.TabIndex = 5;
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Location = new System.Drawing.Point(12, 32);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(264, 288);
			this.panel1.TabIndex = 6;
			// 
			// _pictureBoxBefore
			// 
			this._pictureBoxBefore.Location = new System.Drawing.Point(16, 376);
			this._pictureBoxBefore.Name = "_pictureBoxBefore";
			this._pictureBoxBefore.Size = new System.Drawing.Size(420, 300);
			this._pictureBoxBefore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this._pictureBoxBefore.TabIndex = 7;
			this._pictureBoxBefore.TabStop = false;
			// 
			// _labelBefore
			// 
			this._labelBefore.Location = new System.Drawing.Point(16, 344);
			this._labelBefore.Name = "_labelBefore";
			this._labelBefore.Size = new System.Drawing.Size(336, 23);
			this._labelBefore.TabIndex = 8;
			this._labelBefore.Text = "Before serialiation";
			// 
			// _pictureBoxAfter
			// 
			this._pictureBoxAfter.Location = new System.Drawing.Point(468, 376);
			this._pictureBoxAfter.Name = "_pictureBoxAfter";
			this._pictureBoxAfter.Size = new System.Drawing.Size(420, 300);
			this._pictureBoxAfter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this._pictureBoxAfter.TabIndex = 9;
			this._pictureBoxAfter.TabStop = false;
			// 
			// _labelAfter
			// 
			this._labelAfter.Location = new System.Drawing.Point(436, 340);
			this._labelAfter.Name = "_labelAfter";
			this._labelAfter.Size = new System.Drawing.Size(416, 23);
			this._labelAfter.TabIndex = 10;
			this._labelAfter.Text = "After deseialization";
			// 
			// textBoxDelay
			// 
			this.textBoxDelay.Location = new System.Drawing.Point(60, 4);
			this.textBoxDelay.Name = "textBoxDelay";
			this.textBoxDelay.Size = new System.Drawing.Size(56, 20);
			this.textBoxDelay.TabIndex = 11;
			this.textBoxDelay.Text = "0";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(44, 12);
			this.label4.TabIndex = 12;
			this.label4.Text = "Delay:";
			// 
			// FormXMLTest
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(956, 637);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		   this.label4,
																		   this.textBoxDelay,
																		   this._labelAfter,
																		   this._pictureBoxAfter,
																		   this._labelBefore,
																		   this._pictureBoxBefore,
																		   this.panel1,
																		   this._labelFileName,
																		   this._richTextBoxProgress,
																		   this.label1,
																		   this._startXMLTest,
																		   this._progressBar1,
																		   this._richTextBoxDifferenceList});
			this.Name = "FormXMLTest";
			this.Text = "Testing MML Serialization";
			this.Load += new System.EventHandler(this.FormXMLTest_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Clears the results of the last run, runs the whole walk on the UI thread, and tells the
		/// user when it has finished.
		/// </summary>
		private void startXMLTest_Click(object sender, System.EventArgs e)
		{
			_richTextBoxDifferenceList.Text="";
			_richTextBoxProgress.Text="";
			_counterDiffFile=0;
			_counterFileno=0;
			_pictureBoxAfter.Image=null;
			_pictureBoxBefore.Image=null;

			// An empty or non-numeric delay counts as no delay.
			int.TryParse(this.textBoxDelay.Text, out _delay);
			_progressBar1.Visible=true;

			SetProgressBar();
			CallRecursive();
			_progressBar1.Visible=false;
			MessageBox.Show("The test is done!");
		}

		private void FormXMLTest_Load(object sender, System.EventArgs e)
		{
		
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			
		}
		/// <summary>
		/// Compares a sample of pixels in row-major order, stepping width/5+1 pixels at a time, and
		/// returns false at the first mismatch. For a 100x50 image the step is 21, so it checks
		/// (0,0), (21,0), and index 105 at (5,1), up to index 5000. The width must be above zero,
		/// and bmp2 must be at least as large as bmp1.
		/// </summary>
		internal static bool areBitmapsSame(System.Drawing.Bitmap bmp1, System.Drawing.Bitmap bmp2)
		{
			int offset = bmp1.Width / 5 + 1;
			int pixel = 0; int mod; int div;
			bool done = false;
			while (!done)
			{
				mod = pixel % bmp1.Width;
				div = pixel / bmp1.Width;
				if (bmp1.GetPixel(mod, div) != bmp2.GetPixel(mod, div)) 
				{
					done = true;
					return false;
				}
				pixel = pixel + offset;
				if (pixel >= bmp1.Width * bmp1.Height) done = true;
			}
			return true;
		}
	}
}
