/*
 * Exposes the pause screen reference and declares an attribute that ignores its type argument.
 */
using UnityEngine;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    public MonoPInvokeCallbackAttribute(System.Type type)
    {

    }
}

public class PauseBtn : MonoBehaviour {

    public PauseDeathScreen pds;
}
