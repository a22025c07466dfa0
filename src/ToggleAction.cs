using UnityEngine;

/// <summary>
/// One row of the spin-to-win ball list.
/// </summary>
[System.Serializable]
public class ToggleAction
{
	public Rect position;
	public bool isSelected;
	public string currentValue;
}
