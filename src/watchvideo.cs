using UnityEngine;
using UnityEngine.Advertisements;

public class watchvideo : MonoBehaviour
{
    /// <summary>
    /// Shows a rewarded video. Watched to the end, the level is passed as nextLevel() passes it;
    /// skipped, failed or not ready, nothing changes.
    /// </summary>
    public void watchVideo()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;
            Advertisement.Show("rewardedVideo", options);
        }
    }

    private void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            GetComponent<GameManager>().nextLevel();
        }
    }
}
