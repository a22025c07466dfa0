using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The texture of each IMAGE_TYPE, loaded once from Resources/Textures.
/// </summary>
public static class Images
{
	private static Dictionary<IMAGE_TYPE, Texture2D> textures = new Dictionary<IMAGE_TYPE, Texture2D>();

	public static Texture2D getTexture(IMAGE_TYPE image)
	{
		Texture2D texture;
		if (!textures.TryGetValue(image, out texture) || texture == null)
		{
			texture = Resources.Load<Texture2D>("Textures/" + image);
			textures[image] = texture;
		}
		return texture;
	}
}
