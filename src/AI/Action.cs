/*
 * Defines the action hooks and a controller that holds exactly one current action per unit,
 * calling onStop on the old action and onStart on the new one at each switch.
 */
using System;
using UnityEngine;
using inch.dramevo;

namespace AI
{
	public class Action
	{
		public virtual void onStart(CanPlacedUnit owner)
		{
		}

		public virtual void onStop(CanPlacedUnit owner)
		{

		}

		public virtual void process(CanPlacedUnit owner, int DeltaTime)
		{

		}

		/// <summary>
		/// True means the action may be replaced at any time; subclasses return false to refuse a
		/// normal setAction.
		/// </summary>
		public virtual bool testStop(CanPlacedUnit owner)
		{
			return true;
		}

	}

	public class ActionControl
	{
		CanPlacedUnit m_owner;
		Action m_currentAction;
		public ActionControl(CanPlacedUnit owner)
		{
			m_owner = owner;
			// Starts the unit in idle with onStart already called, so the current action is not
			// null after construction.
			setAction(null);
		}
		
		public void setDefaultAction()
		{
			// Assigns idle without calling onStart, and only when no action is set.
			if (m_currentAction != null) return;
			m_currentAction = IdleAction.getInstance();
		}
		/// <summary>
		/// Returns false and keeps the current action when that action refuses to stop; null
		/// selects the idle action.
		/// </summary>
		public bool setAction(Action action)
		{
			if (m_currentAction != null)
			{
				if (!m_currentAction.testStop(m_owner))
					return false;
				m_currentAction.onStop(m_owner);
			}
			if (action == null)
			{
				action = IdleAction.getInstance();
			}
			m_currentAction = action;
			m_currentAction.onStart(m_owner);
			return true;
		}
		/// <summary>
		/// Skips the testStop check, so a busy action is replaced regardless of its own state.
		/// </summary>
		public void forceSetAction(Action action)
		{
			if (m_currentAction != null)
			{
				m_currentAction.onStop(m_owner);
			}
			if (action == null)
			{
				action = IdleAction.getInstance();
			}
			m_currentAction = action;
			m_currentAction.onStart(m_owner);
		}

		public Action getAction()
		{
			return m_currentAction;
		}

		public void process(int DeltaTime)
		{
			if (m_currentAction == null) return;
			m_currentAction.process(m_owner, DeltaTime);
		}

	}
}
