/*
 * Builds the sample browser tree from an XML file embedded in the assembly. LoadSettings opens the
 * resource and hands the reader to LoadData, which parses it into an XmlDocument and walks it with
 * FillTree. FillTree calls AddNodeToTree for each non-text node, and AddNodeToTree asks
 * CreateTreeNodeFromXmlNode to turn that XML node into a SampleTreeNode. The attribute count
 * decides the kind of node: one attribute makes a folder, and two or more make a sample entry with
 * file name, path and description. The reader field is shared, so LoadData can only run after
 * LoadSettings has created it.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Reflection;

namespace dotnetChartingSamples
{
	/// <summary>
	/// Summary description for SampleTree.
	/// </summary>
	public class SampleTree : TreeView
	{
		/// <summary>
		/// Created by LoadSettings, then read and closed by LoadData.
		/// </summary>
		private XmlTextReader myReader;
		/// <summary>
		/// Joined with the namespace prefix to form the manifest resource name, so the file must be
		/// embedded under that name.
		/// </summary>
		private string _dataXmlFile = "ChartMetaFiles.xml";

		public SampleTree()
		{
		}

		/// <summary>
		/// Loads the Settings into the tree.
		/// </summary>
		public void LoadSettings()
		{
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            using (System.IO.Stream stream = myAssembly.GetManifestResourceStream("dotnetChartingSamples." + _dataXmlFile))
            {
                myReader = new System.Xml.XmlTextReader(stream);
                if (myReader == null)
                {
                    MessageBox.Show("Failed to read Tree data.");
                    return;
                }
                // Stops the reader from resolving external resources, such as DTDs, that the
                // embedded file refers to.
                myReader.XmlResolver = null;
                myReader.Read();
                // Runs inside the using block because LoadData reads from this stream, which is
                // disposed right after.
                this.LoadData();
            }

            // The order of the images fixes the indices CreateTreeNodeFromXmlNode uses: 0 closed
            // folder, 1 open folder, 2 chart, 3 and 4 the two new-chart markers.
            ImageList myImageList = new ImageList();
			myImageList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("dotnetChartingSamples.folder.gif")));
			myImageList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("dotnetChartingSamples.folder_open.gif")));
			myImageList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("dotnetChartingSamples.chart.gif")));
			myImageList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("dotnetChartingSamples.chartnew.gif")));
			myImageList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("dotnetChartingSamples.chartnew2.gif")));
			this.ImageList = myImageList;
			// Nodes that set no image of their own, such as elements without attributes, show the
			// closed folder.
			this.ImageIndex = 0;
		}

		/// <summary>
		/// Load tree data.
		/// </summary>
        private void LoadData()
        {
			XmlDocument xmlDoc = new XmlDocument();
			try
			{
				// On a parse error the message is shown and the document stays empty, so
				// DocumentElement is null and FillTree adds nothing.
				xmlDoc.Load(myReader);
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);
			}
			myReader.Close();
			// BeginUpdate and EndUpdate stop repainting while the whole tree is rebuilt.
			BeginUpdate();
			Nodes.Clear();
			FillTree(xmlDoc.DocumentElement, Nodes);
			EndUpdate();
		}

		/// <summary>
		/// Fill the tree.
		/// </summary>
		private void FillTree(XmlNode node, TreeNodeCollection parentnode)
		{
            // Text and CDATA are skipped because CreateTreeNodeFromXmlNode already turns an
            // element's leading text into a child node.
            if (node == null || node.NodeType == XmlNodeType.Text || node.NodeType == XmlNodeType.CDATA)
            {
                return;
            }
                
            // Children go into the collection returned here; for an excluded node that is still
            // the parent collection, so its children attach one level up.
            TreeNodeCollection newNodes = AddNodeToTree(node, parentnode);
            foreach (XmlNode childNode in node.ChildNodes)
            {
                FillTree(childNode, newNodes);
            }
        }

		/// <summary>
		/// Add node to the tree.
		/// </summary>
		private TreeNodeCollection AddNodeToTree(XmlNode node, TreeNodeCollection parentnode)
		{
			SampleTreeNode newTreeNode = CreateTreeNodeFromXmlNode(node);
			if(newTreeNode == null)
			{
				return parentnode;
			}
			else
			{
				// A null parent collection leaves the node detached, but its Nodes are still
				// returned for its children.
				if(parentnode != null)
				{
					parentnode.Add(newTreeNode);
				}
				return newTreeNode.Nodes;
			}
		}

		/// <summary>
		/// Create Tree node from xml node.
		/// </summary>
		private SampleTreeNode CreateTreeNodeFromXmlNode(XmlNode node)
		{
			SampleTreeNode myTreeNode = new SampleTreeNode();
			// An element whose first child has a value, such as text, becomes a node named after
			// the element, with that value as its single child.
			if (node.HasChildNodes && node.FirstChild.Value != null)
			{
				myTreeNode  = new SampleTreeNode(node.Name);
				SampleTreeNode newTreeNode = new SampleTreeNode(node.FirstChild.Value);
				myTreeNode.Nodes.Add(newTreeNode);
			}
			else
			{
				if(node.NodeType != XmlNodeType.CDATA)
				{
					XmlNamedNodeMap myNamedMap = node.Attributes;
					try
					{
						if(myNamedMap.Count > 0)
						{
							XmlAttribute windowsFormsAttr = (XmlAttribute) myNamedMap.GetNamedItem("WindowsForms");
							// WindowsForms="No" excludes the element, and the caller keeps using
							// the parent collection.
							if(windowsFormsAttr != null && windowsFormsAttr.Value == "No")
							{
								return null;
							}	

							if(myNamedMap.Count > 1)
							{
								XmlAttribute myAttrNode = (XmlAttribute) myNamedMap.GetNamedItem("Name");
								if(myAttrNode != null)
								{
									// The text is the first attribute's value, so it equals Name's
									// value only when Name is listed first.
									myTreeNode = new SampleTreeNode(myNamedMap.Item(0).Value);
								}
								else
								{
									myTreeNode = new SampleTreeNode("");
								}
								
								myAttrNode = (XmlAttribute) myNamedMap.GetNamedItem("Description");
								if(myAttrNode != null)
								{
									myTreeNode.Description = myAttrNode.Value;
								}	

								// ParentNode.ParentNode is dereferenced, so a sample element must
								// sit at least two levels below the document.
								XmlNamedNodeMap rootAttributes = node.ParentNode.ParentNode.Attributes;
								XmlNamedNodeMap parentAttributes = node.ParentNode.Attributes;
							
								myAttrNode = (XmlAttribute) myNamedMap.GetNamedItem("FileName");
								if(myAttrNode == null)
								{
									myAttrNode = (XmlAttribute) myNamedMap.GetNamedItem("Name");
								}

								if(rootAttributes.Count > 0 && myAttrNode != null)
								{
									myTreeNode.FileName = myAttrNode.Value;
									// Example: a grandparent first attribute of "Classic" gives
									// Path "Classic/"; "Gallery" with parent "Basics" gives
									// "Gallery/Basics/".
									if(rootAttributes.Item(0).Value.ToLower()== "classic")
									{
										myTreeNode.Path = rootAttributes.Item(0).Value + "/";
									}
									else
									{
										myTreeNode.Path = rootAttributes.Item(0).Value + "/" + parentAttributes.Item(0).Value + "/";
									}
									
									
									myAttrNode = (XmlAttribute) myNamedMap.GetNamedItem("VBNET");
									if(myAttrNode != null)
									{
										string vbnetValue = myAttrNode.Value;
										if(vbnetValue != null)
										{
											vbnetValue = vbnetValue.ToLower();
											// Only the value false, in any letter case, clears
											// IsVBNET; any other value leaves the default true.
											if(vbnetValue == "false")
											{
												myTreeNode.IsVBNET = false;
											}
										}	
									}
								}
								else if(myAttrNode != null)
								{
									myTreeNode.FileName = "";	
								}

								
								myAttrNode = (XmlAttribute) myNamedMap.GetNamedItem("IsNew");
								if(myAttrNode != null)
								{
									// Image 4 for New2, 3 for any other IsNew value, 2 for a
									// sample without IsNew.
									if(myAttrNode.Value == "New2")
									{
										myTreeNode.ImageIndex = 4;
										myTreeNode.SelectedImageIndex = 4;
									}
									else
									{
										myTreeNode.ImageIndex = 3;
										myTreeNode.SelectedImageIndex = 3;
									}	
								}
								else
								{
									myTreeNode.ImageIndex = 2;
									myTreeNode.SelectedImageIndex = 2;
								}	
								
							}
							else
							{
								// A single attribute marks a folder, shown closed normally and
								// open when selected.
								myTreeNode = new SampleTreeNode(myNamedMap.Item(0).Value);
								myTreeNode.ImageIndex = 0;
								myTreeNode.SelectedImageIndex = 1;
							}
						}
						else
						{
							myTreeNode = new SampleTreeNode(node.Name);
						}

					}
					catch (Exception e)
					{
						// After an exception the node built so far is returned, possibly the blank
						// default one.
						System.Windows.Forms.MessageBox.Show(e.Message);
					}
				}	
			}
			
			return myTreeNode;
		}
        
	}
}
