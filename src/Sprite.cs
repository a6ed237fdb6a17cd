/*
 * Shows one texture region by copying a SpriteUV rect into material offset and scale;
 * FadeToSpriteUV fades out, swaps the region midway and fades back.
 */
using UnityEngine;
using System.Collections;

public class Sprite : MonoBehaviour
{
	public void SetSpriteUV(SpriteUV uv)
	{
		renderer.material.mainTextureOffset = new Vector2(uv.rect.x, uv.rect.y);
		renderer.material.mainTextureScale = new Vector2(uv.rect.width, uv.rect.height);
	}

	public Coroutine FadeToSpriteUV(SpriteUV uv, float time)
	{
		return StartCoroutine(Fade(uv, time));
	}

	protected IEnumerator Fade(SpriteUV uv, float time)
	{
		Color colour = renderer.material.color;
		float half = time / 2;

		// For time 0.5, t runs from -0.25 to 0.25: the colour reaches clear at 0, then returns.
		for (float t = -half; t < half; t += Time.deltaTime)
		{
			if (t >= 0)
				SetSpriteUV(uv);

			renderer.material.color = Color.Lerp(Color.clear, colour, Mathf.Abs(t) / half);
			yield return null;
		}

		renderer.material.color = colour;
	}
}
