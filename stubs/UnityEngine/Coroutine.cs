// Stand-in of the Unity engine: UnityEngine.Coroutine, a running coroutine. It holds the stack of
// nested IEnumerators and what the top one waits for; PlayerLoop advances it frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_Owner;

		internal string m_MethodName;

		internal IEnumerator m_Routine;

		internal Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();

		internal object m_Wait;

		internal float m_ResumeTime;

		internal int m_WaitFrame;

		internal bool m_Done;

		internal Coroutine()
		{
		}

		internal void Stop()
		{
			this.m_Done = true;
			this.m_Stack.Clear();
		}

		// Runs the coroutine until it yields something to wait for, or ends.
		internal void Step()
		{
			while (!this.m_Done)
			{
				if (this.m_Stack.Count == 0)
				{
					this.m_Done = true;
					return;
				}
				IEnumerator top = this.m_Stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					this.Stop();
					return;
				}
				if (this.m_Done)
				{
					return;
				}
				if (!more)
				{
					this.m_Stack.Pop();
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator)
				{
					this.m_Stack.Push((IEnumerator)current);
					continue;
				}
				this.m_Wait = current;
				if (current is WaitForSeconds)
				{
					this.m_ResumeTime = Time.time + ((WaitForSeconds)current).m_Seconds;
				}
				return;
			}
		}
	}
}
