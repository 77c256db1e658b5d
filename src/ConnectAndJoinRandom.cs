/*
 * Defines a plain class whose only member is an empty, parameterless public constructor.
 */
using UnityEngine;


public class ConnectAndJoinRandom {
    public ConnectAndJoinRandom() {
    }
}
