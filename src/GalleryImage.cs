/*
 * Cycles a sprite through a list of UV rectangles, fading to the next one on each press. The index
 * wraps, so with three images it goes 0, 1, 2, 0. SkippableLockout is held for the duration of
 * each fade.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(Sprite))]
public class GalleryImage : MonoBehaviour
{
	[SerializeField] protected SpriteUV[] m_images;
	[SerializeField] protected float m_transitionTime;
	
	protected Sprite m_sprite;
	protected int m_current = 0;
	
	protected void Start()
	{
		m_sprite = GetComponent<Sprite>();
		
		if (m_images.Length == 0)
		{
			Debug.LogError("Gallery Image needs array of SpriteUVs.", this);
			return;
		}
		
		m_sprite.SetSpriteUV(m_images[0]);
	}
	
	protected void OnInputDown()
	{
		StartCoroutine(Transition());
	}
	
	protected IEnumerator Transition()
	{
		SkippableLockout.Add();
		
		m_current = (m_current + 1) % m_images.Length;
		yield return m_sprite.FadeToSpriteUV(m_images[m_current], m_transitionTime);
	
		SkippableLockout.Subtract();
	}
}
