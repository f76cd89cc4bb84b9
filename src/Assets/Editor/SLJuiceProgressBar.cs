/*
 * Replays a progress bar filling up: Execute refreshes an SLLevelItem on the same object if there
 * is one, then empties the Scrollbar and tweens its size back to the value it held.
 */
using System;
using UnityEngine.Rendering;
using UnityEngine;
using VacuumShaders.PropertyDrawers;
using DG.Tweening;
using UnityEngine.UI;


public class SLJuiceProgressBar : SLJuice 
{

    public Scrollbar bar;
    public Image handle;
    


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
        // Fix the state
        SLLevelItem item = gameObject.GetComponent<SLLevelItem>();
        if (item)
        {
            item.UpdateState(false);
        }
        
        // The current size becomes the tween target; e.g. 0.6 drops to 0 and grows back to 0.6
        // over a random 0.5–1 s.
        var value = bar.size;
        bar.size = 0;

        Vector4 v = handle.color;
        // Makes the handle fully opaque and keeps its RGB.
        handle.color = new Vector4(v.x, v.y, v.z, 1);
        DOTween.To(()=> bar.size, x=> bar.size = x, value, UnityEngine.Random.Range(0.5f, 1.0f));
           

    }
}
