using UnityEngine;

public class qb_RaycastResult 
{
    //True = pointed at object, false = pointing into void
    public bool success;
    public RaycastHit hit;
    
    public qb_RaycastResult (bool success, RaycastHit hit)
    {
        this.success = success;
        this.hit = hit;
    }
}
