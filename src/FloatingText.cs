/*
 * Moves a TextMesh along MoveDirection every frame and, once shown, hands the object to
 * LightSpawner.Destroy after DestroyAfterSeconds. Show sets the text, size and lifetime, then
 * enables the component so that OnEnable schedules the removal.
 */
using UnityEngine;

public class FloatingText : MonoBehaviour
{
    public Vector3 MoveDirection = Vector3.up;
    public float DestroyAfterSeconds = 2.0f;
    Transform cachedTransform;
    TextMesh textMesh;
    bool canBeEnabled;
    
    void Awake()
    {
        cachedTransform = transform;
        textMesh = GetComponent<TextMesh>();
    }
    
    public void Show(string text)
    {
        // The one-argument form uses a character size of 0.2 and the current DestroyAfterSeconds,
        // which defaults to 2.
        Show(text, 0.2f, DestroyAfterSeconds);   
    }

    public void Show(string text, float textSize = 0.025f, float destroyTime = 0.4f)
    {
		textMesh.characterSize = textSize;
		textMesh.text = text;
        DestroyAfterSeconds = destroyTime;

        enabled = true;
    }
    
    void Update()
    {
        cachedTransform.Translate(MoveDirection * Time.deltaTime);
    }
    void OnEnable()
    {
        // The first OnEnable, which runs right after Awake, only sets the flag, so no removal is
        // scheduled before Show supplies text and a lifetime.
        if(canBeEnabled)
            Invoke("Deactivate", DestroyAfterSeconds);
        
        canBeEnabled = true;
    }
    
    void Deactivate()
    {
        LightSpawner.Destroy(gameObject);
    }
}
