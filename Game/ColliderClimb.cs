using UnityEngine;

// Only the type of DeathAnimation's field script; nothing calls it.
public class ColliderClimb : MonoBehaviour {
}
