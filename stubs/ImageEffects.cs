// Stand-in for Unity's Standard Assets image effects: ImageEffectBase and
// ImageEffects.RenderDistortion. No renderer is rebuilt: the blit logs the material it was handed.
using UnityEngine;

public class ImageEffectBase : MonoBehaviour
{
    public Shader shader;
    Material m_Material;

    protected Material material => m_Material ?? (m_Material = new Material(shader));
}

public class ImageEffects
{
    public static void RenderDistortion(Material material, RenderTexture source, RenderTexture destination, float angle, Vector2 center, Vector2 radius)
    {
        material.SetFloat("_Angle", angle);
        material.SetVector("_CenterRadius", new Vector4(center.x, center.y, radius.x, radius.y));
        Graphics.Blit(source, destination, material);
    }
}
