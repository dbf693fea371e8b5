using UnityEngine;

public class P_FaceBook : GuiALRORIO<P_FaceBook>
{
	/// <summary>
	/// Both methods are empty.
	/// </summary>
	void Start()
    {
	}
	// Update is called once per frame
	void Update ()
    {
	}	
}
