using UnityEngine;

public class qb_Object : MonoBehaviour
{
    //Empty class used as a way to link parent and child objects
}
