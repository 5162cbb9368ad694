/*
 * Tree node that keeps a sample's description, file name, path and flags next to its display text;
 * SampleTree fills these in as it reads the XML.
 */
using System;
using System.Windows.Forms;

namespace dotnetChartingSamples
{
	/// <summary>
	/// Summary description for SampleTreeNode.
	/// </summary>
	public class SampleTreeNode : System.Windows.Forms.TreeNode
	{
		/// <summary>
		/// The string fields start empty, so they are null only if a caller assigns null.
		/// </summary>
		private string _description = "";
		private string _fileName = "";
		private string _path = "";
		/// <summary>
		/// Defaults to true; SampleTree clears it only when the VBNET attribute is false.
		/// </summary>
		private bool _IsVBNET = true;
		private bool _IsNew;
		private bool _IsPrevNew;

		public SampleTreeNode()
		{
		}

		public SampleTreeNode(String _text) : base( _text )
		{
		}

		#region Properties
		public string Description
		{
			get
			{
				return _description;
			}
			set
			{ 
				_description = value;
			}
		}

		public string FileName
		{
			get
			{
				return _fileName;
			}
			set
			{ 
				_fileName = value;
			}
		}

		public string Path
		{
			get
			{
				return _path;
			}
			set
			{ 
				_path = value;
			}
		}

		public bool IsVBNET
		{
			get
			{
				return _IsVBNET;
			}
			set
			{ 
				_IsVBNET = value;
			}
		}
		public bool IsNew
		{
			get
			{
				return _IsNew;
			}
			set
			{ 
				_IsNew = value;
			}
		}

		public bool IsPrevNew
		{
			get
			{
				return _IsPrevNew;
			}
			set
			{ 
				_IsPrevNew = value;
			}
		}
		#endregion Properties

	}
}
