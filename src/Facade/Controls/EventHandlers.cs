/*
 * Delegate types for the controls' events: tree selection, its cancelable before-step, a search
 * request, a text edit and a click on a search result.
 */
using System;
using System.Windows.Forms;
using ClassLibrary.Objects;

namespace ClassLibrary.Facade.Controls
{
	public delegate void ClickTreeEventHandler(object sender, TreeViewEventArgs e);

	public delegate void ClickTreeBeforeEventHandler(object sender, TreeViewCancelEventArgs e);

	public delegate void ClickFindBottomEventHandler(object sender, FindEventArgs e);

	public delegate void TextChangeEventHandler(object sender, EventArgs e);

	public delegate void ClickListViewEventHandler(object sender, ListViewFindEventArgs e);
}
