/*
 * Base for small visual effects on a GameObject: Awake records the local scale and position before
 * any subclass changes them, and each subclass plays its effect through Execute.
 */
using UnityEngine.Rendering;
using UnityEngine;
using DG.Tweening; 
                      

public abstract class SLJuice : MonoBehaviour 
{
    protected Vector3 originalScale;
    protected Vector3 originalPosition;
                    
    protected virtual void Awake()
    {
        originalScale = transform.localScale;
        originalPosition = transform.localPosition;
    }

    protected virtual void Start()  
    {
        
    }
       
    public abstract void Execute();


}
