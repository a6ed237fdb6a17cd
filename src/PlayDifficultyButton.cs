/*
 * Chooses where the play button leads. A profile with no saved location goes to the difficulty
 * screen. A finished main game goes to an upsell when the extra content is visible but locked, or
 * straight to the extra start scene when unlocked and not yet started. Otherwise the saved
 * location loads, unless both lock references are set and the lock applies.
 */
using UnityEngine;

public class PlayDifficultyButton : PlayButton
{
	[SerializeField] private OptionChecker m_contentUnLockOption = null;
	[SerializeField] private StateBool m_contentLockBool = null;
	
	[SerializeField] protected string m_extraContentStartScene;
	[SerializeField] protected StateBool m_extraContentStartedVar = null;
	[SerializeField] protected StateBool m_normalContentCompleteVar = null;
	[SerializeField] protected OptionBool m_extraContentVisibleOption = null;
	[SerializeField] protected OptionBool m_extraContentUnlockedOption = null;
	
	protected override void StartGame()
	{
		string profileLocation = m_profileLocationVar.Value;
		
		if (profileLocation == string.Empty)
		{
			DifficultyScreen.StartScene = m_startScene;
			SystemGUI.SetStateStack("difficulty");
		}
		
		else if (m_extraContentVisibleOption.Value && !m_extraContentUnlockedOption.Value && m_normalContentCompleteVar.Value)
		{
			SystemGUI.SetStateStack();
			UpsellScreen.Configure(m_extraContentStartScene, Node.CurrentNode.NodeName, m_extraContentUnlockedOption);
			SceneLoader.LoadSceneThroughBlack(UpsellScreen.SceneName);
		}
		
		else if (m_extraContentVisibleOption.Value && m_extraContentUnlockedOption.Value && m_normalContentCompleteVar.Value && !m_extraContentStartedVar.Value)
		{
			SystemGUI.SetStateStack();
			SceneLoader.LoadSceneThroughBlack(m_extraContentStartScene);
		}
		
		else 
		{
			SystemGUI.SetStateStack();
			// Both references must be assigned before the lock is considered. The lock applies
			// when the unlock check fails and the lock flag is set.
			if ((m_contentUnLockOption != null && m_contentLockBool != null) && (!m_contentUnLockOption.Check() && m_contentLockBool.Value))
			{
				SystemGUI.SetStateStack("unavailableContent");
			}
			else 
			{
				SceneLoader.LoadSceneThroughBlack(profileLocation);
			}
		}
	}
}
