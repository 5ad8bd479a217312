/*
 * Treats the end of an ArrayList as the top of a stack.
 */
using System;
using System.Collections;

namespace SuperMap.IS.GSQLTypes
{
	
	/// <summary>  * <p>Title: 堆栈对集合类的补充</p>
	/// * <p>Description: 这个类给出对集合方法的补充，使用ArrayList作为基础,
	/// * <br/>将ArrayList的语义转变为一个堆栈</p>
	/// </summary>
	public class StackSupport
	{
		public static System.Object Pop(ArrayList stack)
		{
			// On an empty list the index is -1, and ArrayList throws ArgumentOutOfRangeException.
			System.Object top = stack[stack.Count - 1];
			stack.RemoveAt(stack.Count - 1);
			return top;
		}
	}
}
