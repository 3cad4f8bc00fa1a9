/*
 * Reorders the lexis list held in each of the first listCount text boxes by one chosen field,
 * largest value first. It then rewrites each box's text from the reordered list, so the Tag
 * object, not the visible text, decides the new content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace prirofen
{
	class ListSorter
	{
		internal static void SortLexisListsBy(Globals.LexField sortField, int listCount, List<TextBox> txtLexisLists, Action<string,bool> Output)
		{
			for (int i = 0; i < listCount; i++)
			{
				// Boxes whose Tag is not a LexList are left untouched.
				if (txtLexisLists[i].Tag is LexList)
				{
					var list = (LexList)txtLexisLists[i].Tag;
					switch (sortField)
					{
						case Globals.LexField.Measure:
							list.List = (from x in list.List orderby x.Measure descending select x).ToList();
							break;
						case Globals.LexField.Frequency:
							list.List = (from x in list.List orderby x.Frequency descending select x).ToList();
							break;
						case Globals.LexField.Coocs:
							list.List = (from x in list.List orderby x.Cooc descending select x).ToList();
							break;
						default:
							// Any field other than the three handled ones stops the loop, leaving
							// the boxes before it already re-sorted.
							throw new Exception("Unrecognized LexField enum!");
					}
					txtLexisLists[i].Text = list.ToString();
				}
			}
		}
	}
}
