/*
 * Routes a mouse-up on this object to the IManagedInput components on the same GameObject and
 * moves the object between the default and ignore layers so it is only clickable while something
 * wants input. Minions are gathered once and sorted by descending Priority, and OnInputUp gives
 * each one a turn until one returns true. Per-state LaunchInfo entries are indexed by the
 * MetaState's State. Meta-state or option changes both end in UpdateLayer.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[AddComponentMenu("Game Building/Click Launcher")]
public class ClickLauncher : MonoBehaviour, IManagedInput, IMetaStateControlled, IOptionControlled {
	public LaunchInfo[] m_queues = new LaunchInfo[0];
	public int m_priority = 0;

	// Cached MetaState field.
	protected MetaState m_controller = null;

	// Cached OptionControlled field.
	protected OptionControlled m_optionController = null;
	protected bool m_optionControllerCached = false;
	
	// Cached minion list
	protected List<IManagedInput> m_minions = null;

	#region IMetaStateControlled interface
	public MetaState Controller
	{
		get
		{
			// In the editor outside play mode the lookup runs on every access, so reparenting is
			// picked up. At runtime it only reruns when the cached reference is null or destroyed.
			if((Application.isEditor && !Application.isPlaying) || !m_controller)
			    m_controller = MetaState.FindController(transform);

			return m_controller;
		}
		
		set
		{
			m_controller = value;
		}
	}
	#endregion

	#region IOptionControlled interface
	public OptionControlled OptionController
	{
		get
		{
			// The flag records that a search happened even if it found nothing, so a missing
			// controller is not searched for again.
			if (!m_optionController && !m_optionControllerCached)
			{
				// Cache the controller, but only once.  (Don't look for it in every Awake!)
				m_optionController = OptionControlled.FindController(transform);
				m_optionControllerCached = true;
			}

			return m_optionController;
		}
		
		set
		{
			m_optionController = value;
			m_optionControllerCached = true;
		}
	}
	#endregion

	public int Priority
	{
		get
		{
			return m_priority;
		}
	}
	
	public bool WantsInput
	{
		get
		{
			// Assumes Controller is non-null and m_queues has an entry for its State.
			return m_queues[Controller.State].actionQueue != null;
		}
	}
	
	protected List<IManagedInput> Minions
	{
		get
		{
			if(m_minions == null)
			{
				m_minions = new List<IManagedInput>();
				// This component implements IManagedInput itself, so it is one of its own minions.
				// Components added after the first access are not included.
				foreach(Component comp in gameObject.GetComponents(typeof(IManagedInput)))
				{
					m_minions.Add(comp as IManagedInput);
				}
				
				// sort descending
				m_minions.Sort(((IManagedInput a, IManagedInput b) => {return b.Priority - a.Priority;}));
			}
			
			return m_minions;
		}
	}

	protected void Reset()
	{
		m_queues = new LaunchInfo[0];
		// Lets the MetaState rewrite the freshly cleared array through StandardSync.
		SyncToMetaState();
	}

	#region IMetaStateControlled interface
	public void OnMetaStateChange()
	{
		UpdateLayer();
	}
	#endregion

	#region IOptionControlled interface
	public void OnOptionChange()
	{
		UpdateLayer();
	}
	#endregion

	public void SyncToMetaState()
	{
		if(Controller != null)
		    Controller.StandardSync(this, ref m_queues);
	}

	public void OnInputUp(Vector2 point)
	{
		foreach(IManagedInput input in Minions)
		{
			// The first minion that consumes the input stops the loop, so lower-priority minions
			// never see it.
			if(input.OnManagedInputUp())
				break;
		}
	}
	
	public bool OnManagedInputUp()
	{
		ActionQueue actionQueue = m_queues[Controller.State].actionQueue;
		if(actionQueue != null)
		{
			actionQueue.StartActionQueue();
			return true;
		}
		
		return false;
	}

	protected void UpdateLayer() 
	{
		if(Controller == null) 
		{
			Debug.LogWarning(name + " cannot handle callback without MetaState component");
			return;
		} 
		
		// A missing option controller counts as enabled; the object is clickable only if at least
		// one minion wants input.
		bool clickable = 
			(!OptionController || OptionController.Enabled) &&
			Minions.Exists((IManagedInput minion) => {return minion.WantsInput;});
			
		if(clickable)
		    gameObject.layer = Layer.GetDefault(gameObject);
		else
		    gameObject.layer = Layer.GetIgnore(gameObject);
	}
}
