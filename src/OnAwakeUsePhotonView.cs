/*
 * Defines a plain class with no fields; construction performs no work.
 */
using UnityEngine;

public class OnAwakeUsePhotonView {
    public OnAwakeUsePhotonView() {
    }
}
