/*
 * Holds one tree node's name and its expanded and selected flags, linked to a parent and to
 * children so the nodes form a tree.
 */
using System.Collections.Generic;
using System.Windows.Controls;

namespace RensaTec.Revit.Extentions.Utilities
{
	public class TreeState
	{
		public TreeState parent;
		public string name;
		public bool isExpanded;
		public bool isSelected;
		/// <summary>
		/// The constructor leaves this null, so it must be assigned before children are added.
		/// </summary>
		public List<TreeState> childs;

		public TreeState(TreeState parent, string name, bool isExpanded, bool isSelected)
		{
			this.parent = parent;
			this.name = name;
			this.isExpanded = isExpanded;
			this.isSelected = isSelected;
		}
	}
}
