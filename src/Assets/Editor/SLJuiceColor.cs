/*
 * Recolours an optional UI Image with a random colour type other than Green each time Execute
 * runs; the inherited Awake still records scale and position.
 */
using UnityEngine.Rendering;
using UnityEngine;
using VacuumShaders.PropertyDrawers;
using DG.Tweening;
using UnityEngine.UI;


public class SLJuiceColor : SLJuice 
{

    public Image sprite;
    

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
        var randomValue = SLUtility.RandomEnum<SLColorType>();
        // Draws again until the pick differs from Green, so Green is never applied.
        while (randomValue == SLColorType.Green)
        {
            randomValue = SLUtility.RandomEnum<SLColorType>();
        }
        if (sprite != null)
        {
            sprite.color = SLColorDataConst.ColorForType(randomValue);
        }
            
    }
}
