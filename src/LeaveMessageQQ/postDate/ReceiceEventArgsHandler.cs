/*
 * Same parameters as the byte-returning handler, but this one returns a string.
 */
namespace LeaveMessageQQ.postDate
{
	public delegate string ReceiceEventArgsHandler(object sender, ReceiceEventArgs e);
}
