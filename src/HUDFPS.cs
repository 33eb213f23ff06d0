using UnityEngine;
public class HUDFPS : MonoBehaviour {
    public UILabel Label;
    public float updateInterval = 0.5f;
    public bool disableInProduction;
    
    float accum = 0f;
    int frames = 0; 
    float timeleft;
    
    // Use this for initialization
    void Start () {
        // This hides the object in every run, editor included.
        if (disableInProduction)
            gameObject.SetActive(false);

        timeleft = updateInterval;  
    }
    
    // Update is called once per frame
    void Update () {
       timeleft -= Time.deltaTime;
        // Sums timeScale/deltaTime each frame and shows the mean, e.g. 15 frames of 1/30 s give
        // 30.00 FPS.
        accum += Time.timeScale/Time.deltaTime;
        ++frames;
        
        // Interval ended - update GUI text and start new interval
        if( timeleft <= 0.0 ) {
            // display two fractional digits (f2 format)
            float fps = accum/frames;
            Label.text = System.String.Format("{0:F2} FPS",fps);
            
            // Below 10 is red, below 29.5 yellow, otherwise green.
            if(fps < 10)
                Label.color = Color.red;
            else if(fps < 29.5)
                Label.color = Color.yellow;
            else     
                Label.color = Color.green;
            
            timeleft = updateInterval;
            accum = 0.0f;
            frames = 0;
        }
    }
}
