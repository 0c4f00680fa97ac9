/*
 * Each menu sets the static instance in Awake, so the one that woke last is the one other scripts
 * reach.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
	public static MainMenu instance;

	public Text AmountText;

	void Awake()
	{
		instance = this;
	}
}
