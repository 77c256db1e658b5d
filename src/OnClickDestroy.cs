/*
 * Defines a class holding one public boolean flag plus an empty constructor.
 */
using UnityEngine;

public class OnClickDestroy {
    /// <summary>
    /// Defaults to false until a caller sets it.
    /// </summary>
    public bool DestroyByRpc;


    public OnClickDestroy() {
    }
}
