using UnityEngine;

/// <summary>
/// "Samples": the four graphics examples in one scene.
/// </summary>
public static class SamplesScene
{
    public static void Build()
    {
        Scenes.Add("Camera", null, typeof(Camera)).AddComponent<PostProcessExample>().PostProcessMat = new Material { name = "PostProcess" };
        var instancing = Scenes.Add<SimpleGPUInstancingExample>("Instancing", null);
        instancing.Prefab = Engine.Prefab(new GameObject("Cube", typeof(MeshRenderer))).transform;
        instancing.InstancedMaterial = new Material { name = "Instanced" };
        for (int i = 0; i < 3; i++)
        {
            Scenes.Add<SimpleMoveExample>("Mover", null).transform.position = new Vector3(i * 10, 0, 20);
        }
        var mask = Scenes.Add("Mask", null, typeof(SpriteRenderer));
        var sprite = mask.GetComponent<SpriteRenderer>();
        sprite.sprite = Sprite.Create(new Texture2D(1024, 1024), new Rect(256, 0, 128, 128), Vector2.zero);
        sprite.sprite.name = "Atlas part";
        sprite.sharedMaterial = new Material { name = "Mask" };
        mask.AddComponent<SpriteMaskController>();
    }
}
