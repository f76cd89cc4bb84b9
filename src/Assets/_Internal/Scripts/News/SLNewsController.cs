/*
 * Rebuilds a list of news articles under articleRoot from the loaded config, creating one Article
 * prefab per news entry, or a single error article when the config isn't loaded. LoadNews runs
 * only in response to the UI_UPDATE and CONFIG_LOADED LeanTween events, whose listeners are added
 * while the object is enabled and removed when it is disabled. Start does nothing, so the list
 * stays empty until one of those events fires.
 */
using UnityEngine;

public class SLNewsController : MonoBehaviour
{
    public GameObject articleRoot;
    // Use this for initialization
    void Start()
    {
        
    }

    void LoadNews()
    {
        // Existing articles are removed first so repeated events don't stack duplicates; Destroy
        // takes effect at the end of the frame.
        foreach (Transform child in articleRoot.transform) 
        {
            Destroy(child.gameObject);
        }

        if (SLConfigManager.Instance.isLoaded == true)
        {
            foreach (SLConfigNews item in SLConfigManager.Instance.model.news)
            {
                // The prefab is loaded by name from Resources, and SetParent with false keeps its
                // local layout values rather than its world position.
                GameObject obj = Instantiate(Resources.Load("Article"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
                SLArticle article = obj.GetComponent<SLArticle>();
                obj.transform.SetParent(articleRoot.transform, false);

                article.date = item.postDate;
                article.title = item.title;
                article.message = item.message;

                // Link fields are set only when both the URL and its text are present; otherwise
                // the article keeps its defaults.
                if (item.url.IsNullOrEmpty() == false && item.urlText.IsNullOrEmpty() == false)
                {
                    article.url = item.url;
                    article.urlText = item.urlText;
                }
            }
        }
        else
        {
            GameObject obj = Instantiate(Resources.Load("Article"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
            SLArticle article = obj.GetComponent<SLArticle>();
            obj.transform.SetParent(articleRoot.transform, false);

            article.message = "Sorry, unable to load news.";
        }
    }

    public void Callback_UpdateUI(LTEvent e)
    {
        this.LoadNews();
    }

    public void Callback_ConfigLoaded(LTEvent e)
    {
        this.LoadNews();
    }

    void OnEnable()
    {
        LeanTween.addListener(this.gameObject, (int) SLEvents.UI_UPDATE, Callback_UpdateUI);
        LeanTween.addListener(this.gameObject, (int)SLEvents.CONFIG_LOADED, Callback_ConfigLoaded);
    }

    void OnDisable()
    {
        LeanTween.removeListener(this.gameObject, (int) SLEvents.UI_UPDATE, Callback_UpdateUI);
        LeanTween.removeListener(this.gameObject, (int)SLEvents.CONFIG_LOADED, Callback_ConfigLoaded);
    }
}
