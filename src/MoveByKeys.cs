/*
 * Defines a stateless class exposing only an empty public parameterless constructor.
 */
using UnityEngine;

public class MoveByKeys {
    public MoveByKeys() {
    }
}
