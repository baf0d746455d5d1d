/*
 * Clips child particle systems to the Mask's rectangle. At Start and on each size change, it
 * writes the rect's world corners as _MinX, _MinY, _MaxX and _MaxY into every child
 * ParticleSystemRenderer's material, inactive ones included, for the shader to compare against.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;

// 主要是为了解决SortingLayer的问题,粒子如果在UI层级中的话，不得不设置为UI的sortingLayer,这样和其它的模型关系就会混乱
public class MaskParticle: Mask
{
    public Material ma=null;
    protected override void Start()
    {
        ChangeParticleClipRect(transform);
    }
    public void ChangeParticleClipRect(Transform node)
    {
        Vector3[] temp=new Vector3[4];
        RectTransform r=transform as RectTransform;
        r.GetWorldCorners(temp);
        // GetWorldCorners fills bottom-left, top-left, top-right, bottom-right, so corners 0 and 2
        // hold the minimum and maximum of an unrotated rect.
        float minX =temp[0].x;
        float minY =temp[0].y;
        float maxX =temp[2].x;
        float maxY =temp[2].y;
        foreach (var item in transform.GetComponentsInChildren<ParticleSystemRenderer>(true))
        {
            Material material = item.material;
            if (null == material) { continue; }
            material.SetFloat("_MinX", minX);
            material.SetFloat("_MinY", minY);
            material.SetFloat("_MaxX", maxX);
            material.SetFloat("_MaxY", maxY);
        }
    }
    protected override void OnRectTransformDimensionsChange()
    {
        base.OnRectTransformDimensionsChange();
        ChangeParticleClipRect(transform);
    }
}
