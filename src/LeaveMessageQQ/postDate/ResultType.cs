/*
 * Two-valued enum choosing between a String result and a Byte result.
 */
using System;
namespace LeaveMessageQQ.postDate
{
	public enum ResultType
	{
		String,
		Byte
	}
}
