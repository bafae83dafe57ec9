using UnityEngine;

public class LevelComplete : MonoBehaviour
{
	public static LevelComplete Inst;

	public int LevelCoins;

	public void AddCoins1()
	{
		// The x2 coins reward pays the level's coins once more.
		PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") + LevelCoins);
	}

	private void Awake()
	{
		Inst = this;
	}
}
