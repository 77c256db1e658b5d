/*
 * Defines a class holding one public float setting, initialized to 5.
 */
using UnityEngine;

public class SmoothSyncMovement {
    public float SmoothingDelay = 5;
    public SmoothSyncMovement() {
    }

}
