/*
 * Adds a pulsing menu button that leads into extra content, with a padlock drawn over it and a
 * one-time unlock animation. Button runs as a menu draw callback registered in Start. It picks
 * among loading the content, showing a tease state, or going to an upsell scene, depending on the
 * visibility, unlocked and played-animation flags. UnlockAnimation is a coroutine that advances
 * three 0–1 parameters in sequence. Button reads those parameters to position the shackle, sweep a
 * bar and fade a spinning star.
 */
using UnityEngine;
using System.Collections;

public class ExtraContentButton : MonoBehaviour
{
	[Localizable]
	public const string kExtraContentButtonKey = "Bonus Content";
	
	[SerializeField] protected SystemGUIMenuSignup m_menu = null;
	
	[SerializeField] protected string m_extraContentStartScene;
	[SerializeField] protected StateBool m_extraContentStartedVar = null;
	[SerializeField] protected OptionBool m_collectorsVisibleOption = null;
	[SerializeField] protected OptionBool m_collectorsUnlockedOption = null;
	[SerializeField] protected StateString m_profileLocationVar = null;
	[SerializeField] protected StateBool m_shouldPlayUnlockAnimVar = null;
	[SerializeField] protected StateBool m_havePlayedUnlockAnimVar = null;
	[SerializeField] protected string m_teaseState;
	
	[SerializeField] protected string m_lockedButtonStyle;
	[SerializeField] protected string m_unlockedButtonStyle;
	
	[SerializeField] protected Texture2D m_lockBody = null;
	[SerializeField] protected Texture2D m_lockShackle = null;
	
	[SerializeField] protected Texture2D m_shingBar = null;
	[SerializeField] protected Texture2D m_shingStar = null;
	
	[SerializeField] protected Vector2 m_lockBodyOffset = Vector2.zero;
	[SerializeField] protected Vector2 m_lockShackleOffset = Vector2.zero;
	[SerializeField] protected Vector2 m_unlockShackleOffset = Vector2.zero;
	
	[SerializeField] protected Vector2 m_shingStart = Vector2.zero;
	[SerializeField] protected Vector2 m_shingEnd = Vector2.zero;
	[SerializeField] protected Vector2 m_starOffset = Vector2.zero;
	[SerializeField] protected Vector2 m_starRealEnd = Vector2.zero;
	
	[SerializeField] protected float m_unlockTime;
	[SerializeField] protected float m_shingTime;
	[SerializeField] protected float m_shingDecayTime;
	
	/// <summary>
	/// Progress of the shackle moving from its locked to its unlocked offset.
	/// </summary>
	protected float m_lockAnimParam = 0.0f;
	/// <summary>
	/// Progress of the bar sweep. The bar is drawn only while this value is strictly between 0 and
	/// 1.
	/// </summary>
	protected float m_shingAnimParam = 0.0f;
	protected float m_shingFadeAnimParam = 0.0f;
	/// <summary>
	/// Guards against starting the unlock coroutine again on every GUI pass while it runs. It is
	/// set before the coroutine's first yield.
	/// </summary>
	protected bool m_playing = false;
	
	protected virtual void Button()
	{
		if (m_collectorsVisibleOption.Value)
		{
			// The animation plays only once: m_havePlayedUnlockAnimVar becomes true at its end and
			// is saved to the profile.
			if (m_collectorsUnlockedOption.Value && !m_playing && m_shouldPlayUnlockAnimVar.Value && !m_havePlayedUnlockAnimVar.Value)
			{
				StartCoroutine(UnlockAnimation());
			}
			
			Color restorecolor = GUI.color;
			// Oscillates between 0.5 and 1.0 (0.75 ± 0.25), one cycle about every 1.57 seconds.
			float brightness = 0.75f + (Mathf.Sin(Time.time * 4.0f) * 0.25f);
			GUI.color = new Color(brightness, brightness, brightness, restorecolor.a);
			
			if (GUILayout.Button(LocalText.Get(kExtraContentButtonKey), m_havePlayedUnlockAnimVar.Value ? m_unlockedButtonStyle : m_lockedButtonStyle))
			{
				// A played animation means the content is open. A started run resumes at the saved
				// location; otherwise it begins at the start scene.
				if (m_havePlayedUnlockAnimVar.Value)
				{
					if (ProfileManager.CurrentProfile.Corrupted)
						ProfileManager.EnsureProfilesValid();
					
					else
					{
						SystemGUI.SetStateStack();
						if (m_extraContentStartedVar.Value)
							SceneLoader.LoadSceneThroughBlack(m_profileLocationVar.Value);
						
						else
							SceneLoader.LoadSceneThroughBlack(m_extraContentStartScene);
					}
				}
				
				else if (m_collectorsUnlockedOption.Value)
					SystemGUI.PushState(m_teaseState);
				
				else
				{
					SystemGUI.SetStateStack();
					UpsellScreen.Configure(Node.CurrentNode.NodeName, Node.CurrentNode.NodeName, m_collectorsUnlockedOption);
					SceneLoader.LoadSceneThroughWhite(UpsellScreen.SceneName);
				}
			}
			
			GUI.color = restorecolor;
			
			// Must follow the button immediately so the lock overlay is placed relative to the
			// button's rect.
			Rect lastRect = GUILayoutUtility.GetLastRect();
			
			Rect bodyrect = new Rect(lastRect.x + m_lockBodyOffset.x, lastRect.y + m_lockBodyOffset.y, m_lockBody.width, m_lockBody.height);
			// After the animation has played, the shackle stays fully open (parameter 1).
			// Otherwise it follows m_lockAnimParam.
			Rect shackleRect = new Rect(lastRect.x + Mathfx.Berp(m_lockShackleOffset.x, m_unlockShackleOffset.x, m_havePlayedUnlockAnimVar.Value ? 1.0f : m_lockAnimParam), lastRect.y + Mathfx.Berp(m_lockShackleOffset.y, m_unlockShackleOffset.y, m_havePlayedUnlockAnimVar.Value ? 1.0f : m_lockAnimParam), m_lockShackle.width, m_lockShackle.height);
			
			if (m_shingAnimParam > 0 && m_shingAnimParam < 1)
			{
				Rect shingrect = new Rect(lastRect.x + Mathf.SmoothStep(m_shingStart.x, m_shingEnd.x, m_shingAnimParam), lastRect.y + Mathf.SmoothStep(m_shingStart.y, m_shingEnd.y, m_shingAnimParam), m_shingBar.width, m_shingBar.height);
			
				// The star travels with the bar but its x offset is capped at m_starRealEnd.x.
				Rect starrect = new Rect(lastRect.x + Mathf.Min(shingrect.x - lastRect.x + m_starOffset.x, m_starRealEnd.x), shingrect.y + m_starOffset.y, m_shingStar.width, m_shingStar.height);
		
				GUI.DrawTexture(shingrect, m_shingBar);
				
				Matrix4x4 oldmatrix = GUI.matrix;
				Color oldcolour = GUI.color;
			
				// The angle grows with time and x position. The pivot is passed through GUI.matrix
				// so rotation stays centred on the star under a scaled GUI.
				GUIUtility.RotateAroundPivot(Time.time * 140 + starrect.x, GUI.matrix * new Vector2(starrect.x + starrect.width / 2, starrect.y + starrect.height / 2));
				
				// During the decay phase m_shingAnimParam keeps its last sub-1 value, so the bar
				// stays near its end while the star fades out.
				GUI.color = new Color(oldcolour.r, oldcolour.g, oldcolour.b, oldcolour.a * (1.0f - m_shingFadeAnimParam));
				GUI.DrawTexture(starrect, m_shingStar);
				
				GUI.color = oldcolour;
				GUI.matrix = oldmatrix;
			}
		
			// The shackle is drawn before the body so the body overlaps it.
			GUI.DrawTexture(shackleRect, m_lockShackle);
			GUI.DrawTexture(bodyrect, m_lockBody);
		}
	}
	
	protected void Start()
	{
		m_menu.menu.AddButton(Button, m_menu.drawOrder);
	}

	[ContextMenu("Test Unlock")]
	protected void TestUnlockAnimation()
	{
		m_havePlayedUnlockAnimVar.Value = false;
		m_lockAnimParam = 0;
		m_shingAnimParam = 0;
		m_shingFadeAnimParam = 0;
		
		StartCoroutine(UnlockAnimation());
	}
	
	protected IEnumerator UnlockAnimation()
	{
		m_playing = true;
		// Blocks other GUI input while the lock opens, until the flag is saved.
		SystemGUI.LockGUI = true;
		
		yield return new WaitForSeconds(0.5f);
			
		float time = 0.0f;
		while (time < m_unlockTime)
		{
			m_lockAnimParam = Mathf.InverseLerp(0, m_unlockTime, time);
			yield return 0;
			time += Time.deltaTime;
		}
		
		m_havePlayedUnlockAnimVar.Value = true;
		ProfileManager.CurrentProfile.Save();
		SystemGUI.LockGUI = false;
		
		time = 0.0f;
		while (time < m_shingTime)
		{
			m_shingAnimParam = Mathf.InverseLerp(0, m_shingTime, time);
			yield return 0;
			time += Time.deltaTime;
		}
		
		time = 0.0f;
		while (time < m_shingDecayTime)
		{
			m_shingFadeAnimParam = Mathf.InverseLerp(0, m_shingDecayTime, time);
			yield return 0;
			time += Time.deltaTime;
		}
		
		m_lockAnimParam = 0.0f;
		// Zeroing the parameters hides the bar and star and resets the shackle.
		m_shingAnimParam = 0.0f;
		m_shingFadeAnimParam = 0.0f;
		m_playing = false;
	}
}
