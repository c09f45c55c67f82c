/*
 * Declares a handler that receives ReceiceEventArgs and returns a byte array to its caller.
 */
namespace LeaveMessageQQ.postDate
{
	public delegate byte[] ReceiceByteHandler(object sender, ReceiceEventArgs e);
}
