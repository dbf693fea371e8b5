/*
 * Keeps a health count that damage lowers, logging a lost game once it reaches zero.
 */
using UnityEngine;

public class Health : ALRORIOSingleton<Health>
{
	public int damage;
	public int health = 100;
	
	public void _Health( int amount)
	{
		health -=(amount);
		// Checked on every hit, so 100 minus 60 then 40 triggers it, and so does any later hit.
		if (health <= 0)
		{
			LoseGame();
		}
	}

	public void Damage(int amount)
	{
		_Health(amount);
	}
	public void LoseGame()
	{
		Debug.LogError("Lost Game");
	}
}
