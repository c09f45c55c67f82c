/*
 * Three-valued enum whose members, String, Byte and FilePath, label the form of posted data.
 */
using System;
namespace LeaveMessageQQ.postDate
{
	public enum PostDataType
	{
		String,
		Byte,
		FilePath
	}
}
