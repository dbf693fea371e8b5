/// <summary>
/// The vehicle's health, under the name the HUD reads.
/// </summary>
public class Player_Health : Health
{
	public int MPlayerHealth
	{
		get { return health; }
	}
}
