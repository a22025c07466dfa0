using UnityEngine;

/// <summary>
/// Draws the game's screens with IMGUI in the 960 by 640 layout of Constants.customWidth and
/// customHeight; setGUIScale maps that layout onto the real screen.
/// </summary>
public static class gui
{
	/// <summary>
	/// Set by GUIManager when the Android back key (Escape) is pressed; the screen that acts on it
	/// clears it.
	/// </summary>
	public static bool isBackKeyPressed;
	public static int backKeycount;

	private static GUIStyle labelStyle = new GUIStyle();

	public static void setGUIScale()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / Constants.customWidth, Screen.height / Constants.customHeight, 1f));
	}

	public static void DrawTexture(float x, float y, float width, float height, IMAGE_TYPE image)
	{
		GUI.DrawTexture(new Rect(x, y, width, height), Images.getTexture(image));
	}

	public static void Label(float x, float y, float width, float height, string text, int fontSize, Color color, TextAnchor anchor = TextAnchor.UpperLeft)
	{
		labelStyle.fontSize = fontSize;
		labelStyle.normal.textColor = color;
		labelStyle.alignment = anchor;
		labelStyle.wordWrap = true;
		GUI.Label(new Rect(x, y, width, height), text, labelStyle);
	}

	/// <summary>
	/// An image button: shows normal, or active while it is selected or held down, with an
	/// optional text over it.
	/// </summary>
	public static bool Button(float x, float y, float width, float height, IMAGE_TYPE normal, IMAGE_TYPE active, bool isSelected = false, GUIStyle textStyle = null, string text = "")
	{
		bool isHeld = Input.GetMouseButton(0) && Contains(x, y, width, height);
		bool isClicked = GUI.Button(new Rect(x, y, width, height), Images.getTexture(isSelected || isHeld ? active : normal), GUIStyle.none);
		if (!string.IsNullOrEmpty(text))
		{
			GUI.Label(new Rect(x, y, width, height), text, textStyle ?? labelStyle);
		}
		return isClicked;
	}

	public static bool Button(float x, float y, float width, float height, string text, GUIStyle style)
	{
		return GUI.Button(new Rect(x, y, width, height), text, style);
	}

	public static bool Button(float x, float y, float width, float height, string text)
	{
		return GUI.Button(new Rect(x, y, width, height), text);
	}

	/// <summary>
	/// An on/off image button; returns the value after this frame's click.
	/// </summary>
	public static bool ToggleButton(float x, float y, float width, float height, IMAGE_TYPE normal, IMAGE_TYPE active, bool value)
	{
		return Button(x, y, width, height, normal, active, value) ? !value : value;
	}

	/// <summary>
	/// Whether the current touch (or mouse) position lies inside this layout rect.
	/// </summary>
	public static bool Contains(float x, float y, float width, float height)
	{
		Vector3 position = Input.mousePosition;
		return new Rect(x, y, width, height).Contains(new Vector2(position.x * Constants.customWidth / Screen.width, (Screen.height - position.y) * Constants.customHeight / Screen.height));
	}

	public static void BeginGroup(float x, float y, float width, float height)
	{
		GUI.BeginGroup(new Rect(x, y, width, height));
	}

	public static void BeginGroup(float x, float y, float width, float height, string text)
	{
		GUI.BeginGroup(new Rect(x, y, width, height), text);
	}

	public static void EndGroup()
	{
		GUI.EndGroup();
	}
}
