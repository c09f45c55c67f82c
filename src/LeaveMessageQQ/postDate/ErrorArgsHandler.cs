/*
 * Declares a void handler that reports an error as a plain string rather than event args.
 */
namespace LeaveMessageQQ.postDate
{
	public delegate void ErrorArgsHandler(object sender, string errorStr);
}
