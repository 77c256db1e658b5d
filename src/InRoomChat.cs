/*
 * Defines a plain class that holds no state; its public constructor does nothing.
 */
using UnityEngine;

public class InRoomChat {
    public InRoomChat() {
    }
}
