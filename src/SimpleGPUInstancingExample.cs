/*
 * Turns on instancing for InstancedMaterial and spawns 1000 copies of Prefab at random points,
 * giving each a random colour in its own property block.
 */
using UnityEngine;

public class SimpleGPUInstancingExample : MonoBehaviour
{

    public Transform Prefab;
    public Material InstancedMaterial;

    private void Awake()
    {
        InstancedMaterial.enableInstancing = true;
        var range = 4.0f;
        for (int i = 0; i<1000; i++)
        {
            // x and z span -4 to 4, while y spans 0 to 8 because of the added range.
            var trn = Instantiate<Transform>(Prefab, new Vector3(Random.Range(-range, range), range + Random.Range(-range, range), Random.Range(-range, range)), Quaternion.identity);
            var mpb = new MaterialPropertyBlock();
            var col = new Color(Random.Range(0.0f, 1.0f), Random.Range(0.0f, 1.0f), Random.Range(0.0f, 1.0f));
            mpb.SetColor("_Color", col);
            trn.GetComponent<MeshRenderer>().SetPropertyBlock(mpb);
        }
    }

}
