/*
 * Fades the mesh's _AllPower shader value linearly from its starting level to zero over duration
 * seconds, then destroys the object along with its material and mesh.
 */
using UnityEngine;

public class PhantomDestroy : MonoBehaviour {

    private Material material;
    private float created;
    private float power;
    public float duration = 1.5f;

    void Start ()
    {
        var meshRender = GetComponent<MeshRenderer>();
        material = meshRender.material;
        created = Time.time;

        power = material.GetFloat("_AllPower");
    }
	
	void Update ()
    {
        // A non-positive duration is reset to 1.5 so the rate below never divides by zero or runs
        // backwards.
        if (duration <= 0)
            duration = 1.5f;
        
        var pc = material.GetFloat("_AllPower");
        // With a starting power of 3 and a duration of 1.5, this removes 2 per second and reaches
        // zero after 1.5 seconds.
        pc -= power / duration * Time.deltaTime;

        if (pc <= 0)
        {
            DestroyImmediate(gameObject);
            return;
        }
        material.SetFloat("_AllPower", pc);
    }

    void OnDestroy()
    {
        if (material != null)
        {
            DestroyImmediate(material);
        }
		
        var smr = GetComponent<MeshFilter>();
        if(smr != null)
        {
            DestroyImmediate(smr.sharedMesh);
        }
    }
}
