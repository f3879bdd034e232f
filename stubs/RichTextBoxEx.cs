// Stand-in for the outside library RichTextBoxLinks, which no registry serves. It holds only the
// rich text box class that the reading pane is. Its Find(string) also selects the match it returns,
// as RichTextBox.Find does on .NET; Mono's only returns the index, and the pane scrolls to the
// selection.
using System.Windows.Forms;

namespace RichTextBoxLinks
{
	public class RichTextBoxEx : RichTextBox
	{
		public new int Find(string str)
		{
			int found = base.Find(str);
			if (found >= 0)
			{
				Select(found, str.Length);
			}
			return found;
		}
	}
}
