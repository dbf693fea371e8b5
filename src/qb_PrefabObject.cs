/*
 * Serializable pairing of a prefab with a weight, which stays 0.1 when the one-argument
 * constructor is used.
 */
using UnityEngine;

[System.Serializable]
public class qb_PrefabObject 
{    
    public Object prefab;
    public float weight = 0.1f;
    
    public qb_PrefabObject(Object prefab)
    {
        this.prefab = prefab;
    }
    
    public qb_PrefabObject(Object prefab, float weight)
    {
        this.prefab = prefab;
        this.weight = weight;
    }
}
