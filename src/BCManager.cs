using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BCManager : MonoBehaviour
{
    public static GameObject ThisGo { get; private set; } // the container of coroutines
    public static BCManager I;
    public static List<BC> Running { get; set; } // All BC that are running
    //Initialize
    void Awake()
    {
        if (I != null)
        {
            Destroy(gameObject);
            return;
        }
        I = this;
        ThisGo = gameObject;
        // Survives scene loads, so coroutines hosted on ThisGo keep running.
        DontDestroyOnLoad(this);

        Running = new List<BC>();
    }

    /// <summary>
    /// Begins the specified BC by wrapping the IEnumerator.
    /// </summary>
    /// <param name="bc">Ref BC.</param>
    /// <param name="f">IEnumerator.</param>
    /// <param name="name">Name.</param>
    public static void Begin(ref BC bc, IEnumerator f, MonoBehaviour source, string name = "??")
    {
        // Starting again with the same ref stops the previous run first, so each field holds at
        // most one.
        if (BcIsRunning(bc))
        {
            bc.Stop();
        }

        // A fresh BC each time; the caller's field is replaced through ref.
        bc = new BC();
        bc.IE = f;

        StartBc(bc);
    }

    /// <summary>
    /// Begins the specified BC by wrapping the IEnumerator. Optional actions allow for more advanced coroutines
    /// </summary>
    /// <param name="bca">Ref BCAdvanced.</param>
    /// <param name="f">IEnumerator.</param>
    /// <param name="onComplete">On complete action binding.</param>
    /// <param name="onFail">On failure action binding.</param>
    /// <param name="name">Name.</param>
    public static void Begin(ref BCAdvanced bca, IEnumerator f, MonoBehaviour source, System.Action onComplete = null, System.Action onFail = null, string name = "??")
    {
        if (BcIsRunning(bca))
        {
            bca.Stop();
        }

        bca = new BCAdvanced();
        bca.IE = f;
        bca.OnComplete = onComplete;
        bca.OnFail = onFail;

        StartBc(bca);
    }

    private static void StartBc(BC bc)
    {
        Running.Add(bc); // Stop removes it again
        CreateAndStartBCMB(bc);
    }

    private static void CreateAndStartBCMB(BC bc)
    {
        // Reuses a pooled BCMB when there is one, otherwise adds one to the manager's object.
        bc.Bcmb = PoolerComponent<BCMB>.Get();

        if (bc.Bcmb == null)
        {
            bc.Bcmb = ThisGo.AddComponent<BCMB>();
        }
        else
        {
            bc.Bcmb.enabled = true;
        }

        // The wrapper calls Stop(true) once f finishes.
        bc.Bcmb.StartCoroutine(bc.CR_YieldCoroutine(bc.Bcmb, bc.IE));
    }

    /// <summary>
    /// Restarts the same IE, so a paused BC goes on from where it stopped.
    /// </summary>
    public static void Continue(BC bc)
    {
        BCManager.CreateAndStartBCMB(bc);
    }

    /// <summary>
    /// Paused BCs hold no BCMB and so count as not running.
    /// </summary>
    public static bool BcIsRunning(BC bc)
    {
        return bc != null && bc.IsRunning;
    }
}
