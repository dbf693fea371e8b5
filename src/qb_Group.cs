/*
 * Groups objects by parenting them under this one and keeps visible and frozen flags; CleanUp
 * destroys the group at once, its children with it.
 */
using UnityEngine;

public class qb_Group : MonoBehaviour
{    
    public string groupName;

    private bool visible = false;
    private bool frozen = false;
    
    public void AddObject(GameObject newObject)
    {
        // Assigning parent keeps the object's world position.
        newObject.transform.parent = transform;
    }
    
    public void Hide()
    {
        visible = false;
    }   
    
    public void Show()
    {
        visible = true;
    }
    
    public void Freeze()
    {
        frozen = true;
    }
    
    public void UnFreeze()
    {
        frozen = false;
    }
    
    public void CleanUp()
    {
        DestroyImmediate(gameObject);
    }
}
