using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using dotnetCHARTING.WinForms;
using dotnetChartingSamples;
using Xunit;

// The forms share one display thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the real forms: their hidden controls through their handlers, and the message boxes
/// they show, which are closed and their texts kept.
/// </summary>
static class Ui
{
	public static readonly List<string> Messages = new List<string>();
	static Timer _closer;

	public static FormTest Open()
	{
		// The program reads its samples relative to its output folder.
		Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
		Messages.Clear();
		if (_closer == null)
		{
			_closer = new Timer { Interval = 50 };
			_closer.Tick += delegate
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
				{
					Messages.Add(Get<string>(box, "msgbox_text"));
					box.Close();
				}
			};
			_closer.Start();
		}
		FormTest form = new FormTest();
		form.Show();
		return form;
	}

	public static T Get<T>(object target, string name)
	{
		return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
	}

	public static void Call(object target, string name, params object[] args)
	{
		target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
	}

	/// <summary>
	/// Selects a node of the form's tree by its path, such as "Charts/Bar/SimpleBar".
	/// </summary>
	public static void Select(FormTest form, string path)
	{
		SampleTree tree = Get<SampleTree>(form, "sampleTree2");
		TreeNodeCollection nodes = tree.Nodes;
		TreeNode node = null;
		foreach (string text in path.Split('/'))
		{
			node = nodes.Cast<TreeNode>().Single(n => n.Text == text);
			nodes = node.Nodes;
		}
		tree.SelectedNode = node;
	}

	public static Chart[] Charts(FormTest form)
	{
		return Get<Panel>(form, "panelImage").Controls.OfType<Chart>().ToArray();
	}

	public static T OpenForm<T>() where T : Form
	{
		return Application.OpenForms.OfType<T>().Last();
	}
}
