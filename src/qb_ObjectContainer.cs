using UnityEngine;

public class qb_ObjectContainer : MonoBehaviour
{
    //Empty class used as a way to link objects in the editor, won't really be used elsewhere
}
