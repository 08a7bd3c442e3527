using UnityEngine;
using System.Collections;

/// <summary>
/// A gate; its Animation holds the clips GateOpen and GateClose.
/// </summary>
public class Yon : MonoBehaviour
{
    public float closeDelay = 2f;

    public void Open(){
        GetComponent<Animation>().Play("GateOpen");
    }

    public IEnumerator Close(){
        yield return new WaitForSeconds(closeDelay);
        GetComponent<Animation>().Play("GateClose");
    }
}
