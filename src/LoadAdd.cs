using UnityEngine;

public class LoadAdd : MonoBehaviour
{
    /// <summary>
    /// Unity runs this once, before the first frame's Update.
    /// </summary>
    private void Start()
    {
        // Initialize the SDK
        AppLovin.InitializeSdk();

        // Show an interstitial
        AppLovin.ShowInterstitial();
    }
    
    // Update is called once per frame
    private void Update()
    {
        
    }
}
