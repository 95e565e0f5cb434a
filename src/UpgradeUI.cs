/*
 * Holds two Image slots and sets both sprites together in getImg; the two name strings start empty
 * and are not read here.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeUI : MonoBehaviour
{
	[SerializeField]
	private Image icons;

	[SerializeField]
	private Image types;

	public string nameIcons = string.Empty;

	public string nameTypeBgs = string.Empty;

	public void getImg(Sprite spIcon, Sprite spTypes)
	{
		this.icons.sprite = spIcon;
		this.types.sprite = spTypes;
	}
}
