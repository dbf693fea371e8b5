using System.Collections;

public class BC
{
    public string Name { get; set; } // For debugging
    public IEnumerator IE { get; set; } // The origina IE
    public BCMB Bcmb { get; set; } // The BCMB for holding teh coroutine
    private static UnityEngine.GameObject _go;

    //Pausing
    public bool IsRunning
    {
        get
        {
            // Holding a BCMB is what running means.
            return Bcmb != null;
        }
    }

    public IEnumerator CR_YieldCoroutine(BCMB bcmb, IEnumerator f)
    {
        // If StopAllCoroutines ends this, Stop(true) is never reached.
        yield return bcmb.StartCoroutine(f);
        Stop(true);
    }

    /// <summary>
    /// Pause this BC. Saving it's place and putting the BCMB back in the pooler
    /// </summary>
    public void Pause()
    {
        if (IE == null || Bcmb == null) throw new System.Exception("BC never started but you are trying to pause! This message can occur if you've manually adjusted the run settings of the coroutine.");

        // Keeps IE so Resume can continue it.
        PoolBcmb();
    }

    /// <summary>
    /// Resume this pause BC and start with the pool of BCMB
    /// </summary>
    public void Resume()
    {
        // Resume needs IE kept and no BCMB, which is the state Pause leaves.
        if (IE == null || IsRunning) throw new System.Exception("BC either not created, or not paused! This message can occur if you've manually adjusted the run settings of the coroutine.");

        BCManager.Continue(this);
    }

    /// <summary>
    /// Stop the specified BC.
    /// </summary>
    public virtual void Stop(bool completed = false)
    {
        PoolBcmb();
        // With IE cleared the BC can no longer be resumed.
        IE = null;
        BCManager.Running.Remove(this); //Remove this bc from the being-managed list
    }

    //Shared funciton used by Pause and Stop
    protected void PoolBcmb()
    {
        // Does nothing when already pooled, so Stop after Pause is fine.
        if (IsRunning)
        {
            // Stops both the wrapper and the inner coroutine, as both run on this BCMB.
            Bcmb.StopAllCoroutines();
            PoolerComponent<BCMB>.Pool(Bcmb);
            Bcmb = null;
        }
    }

    #region Shared Method
    // coroutine will end if cond is not met
    public static IEnumerator CR_DoWhileCond<T>(System.Action action, Predicate cond) where T : UnityEngine.YieldInstruction, new() // Parametized Predicate, changeable
    {
        while (cond.Invoke())
        {
            action.Invoke();
            yield return new T();
        }
    }


    // i created a bool function pointer called Predicate with the function signature of
    //      bool Predicate();
    public delegate bool Predicate();
    #endregion
}
