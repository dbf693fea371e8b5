public class BCAdvanced : BC
{
    public System.Action OnComplete {get; set;} // An action bind to this BC on complete
    public System.Action OnFail { get; set; } // An action bind to this BC on fail

    /// <summary>
    /// Stop the specified BCAdvanced.
    /// </summary>
    public override void Stop(bool completed = false)
    {
        // Callbacks run after the BC is cleared. A Stop without arguments, as when Begin replaces
        // it, calls OnFail.
        base.Stop(completed);
        if (completed)
        {
            if (OnComplete != null) OnComplete();
        }
        else
        {
            if (OnFail != null) OnFail();
        }
    }
}
