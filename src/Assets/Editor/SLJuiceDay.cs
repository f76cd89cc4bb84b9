/*
 * On Execute, writes the current local date, in the format pattern below, into a TextMeshProUGUI
 * on the same GameObject; without that component nothing happens.
 */
using System;
using UnityEngine.Rendering;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using TMPro;


public class SLJuiceDay : SLJuice 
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
        TextMeshProUGUI text = gameObject.GetComponent<TextMeshProUGUI>();
        if (text != null)
        {
            text.text = DateTime.Now.ToString("MMMMM dd, yyyy");
        }
    }
}
