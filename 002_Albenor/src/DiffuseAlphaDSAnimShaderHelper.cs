using UnityEngine;

public class DiffuseAlphaDSAnimShaderHelper : MonoBehaviour
{
    private ParticleSystemRenderer particleRender;
    public float cutOff = 0.5f;

    // Use this for initialization
    void Awake()
    {
        particleRender = GetComponent<ParticleSystemRenderer>();
    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Reading .material gives this renderer its own material instance, so the cutoff is
        // written to a copy each frame, not to the shared asset.
        if (particleRender != null)
        {
            particleRender.material.SetFloat("_Cutoff", cutOff);
        }
    }
}
