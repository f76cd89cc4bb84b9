/*
 * Plays a springy grow-in: Execute shrinks the object to startScale times the scale Awake
 * recorded, then after a delay tweens it back over 0.4 s with an elastic ease.
 */
using System;
using UnityEngine.Rendering;
using UnityEngine;
using DG.Tweening;

                      

public class SLJuicePop : SLJuice 
{

    public bool overrideRandomDelay;
    public float overrideDelayTime = 0.25f;



    private static float startScale = 0.925f;


    protected override void Awake()
    {
        base.Awake();
    }

    protected override void Start()
    {
        base.Start();   
    }
       
    public override void Execute()
    {
        float delay;
        // The delay is random between 0.1 and 0.25 s unless overrideRandomDelay selects the fixed
        // overrideDelayTime.
        if (overrideRandomDelay == false)
        {
            delay = UnityEngine.Random.Range(0.1f, 0.25f);
        }
        else
        {
            delay = overrideDelayTime;
        }

        gameObject.transform.localScale = new Vector3(originalScale.x * startScale, originalScale.y * startScale, originalScale.z * startScale);
        Sequence seq = DOTween.Sequence(); 
        // DOScale with one float scales every axis to originalScale.x; e.g. an original of 1
        // starts at 0.925 and springs back to 1 once the prepended delay has passed.
        seq.Append( gameObject.transform.DOScale(originalScale.x, 0.4f).SetEase(Ease.OutElastic)).PrependInterval(delay);

    }
}
