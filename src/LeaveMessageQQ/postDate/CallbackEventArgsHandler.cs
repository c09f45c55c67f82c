/*
 * Declares a void handler signature taking a sender and CallbackEventArgs.
 */
namespace LeaveMessageQQ.postDate
{
	public delegate void CallbackEventArgsHandler(object sender, CallbackEventArgs e);
}
