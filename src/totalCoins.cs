/*
 * Keeps a coin total in PlayerPrefs under TotalAmount and exposes the latest instance statically.
 * After each change it reloads the stored value and shows it in MainMenu.instance.AmountText.
 */
using UnityEngine;
using UnityEngine.UI;

public class totalCoins : MonoBehaviour
{

	public static totalCoins instance;

	public int totalAmount;
	// Use this for initialization
	void Awake()
	{

		instance = this;
	}

	void Start()
	{
		totalAmount = PlayerPrefs.GetInt("TotalAmount");
		UpdateAmount();
	}

	void UpdateAmount()
	{
		totalAmount = PlayerPrefs.GetInt("TotalAmount");
		MainMenu.instance.AmountText.text = totalAmount.ToString();

	}

	public void AddAmount(int amount)
	{
		// Adds to the stored value, reading 0 when the key does not exist yet.
		PlayerPrefs.SetInt("TotalAmount", PlayerPrefs.GetInt("TotalAmount", 0) + amount);
		UpdateAmount();
	}

	public void SubtractAmount(int amount)
	{
		PlayerPrefs.SetInt("TotalAmount", totalAmount - amount);
		UpdateAmount();
	}
}
