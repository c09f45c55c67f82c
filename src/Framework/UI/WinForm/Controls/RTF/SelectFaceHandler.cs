/*
 * Declares the handler signature for events that carry SelectFaceArgs from a sender.
 */
namespace Framework.UI.WinForm.Controls.RTF
{
	public delegate void SelectFaceHandler(object sender, SelectFaceArgs e);
}
